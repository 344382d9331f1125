using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// The VPN Link VPN kind.
    /// </summary>
    public class VPNLinkTypeDescriptor : VPNTypeDescriptor
    {
        public override VPNApplication Application => VPNApplication.VPNLink;

        public override string Name => "VPN Link";

        public override string SvgName => SvgNames.CustomVPN;

        public override VPNOpener CreateOpener() => new LinkedVPNOpener(Application);
    }
}
