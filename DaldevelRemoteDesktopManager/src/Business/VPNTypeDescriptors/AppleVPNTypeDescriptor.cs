using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// The Apple VPN VPN kind. No client for it exists on this platform, so it has no opener.
    /// </summary>
    public class AppleVPNTypeDescriptor : VPNTypeDescriptor
    {
        public override VPNApplication Application => VPNApplication.Apple;

        public override string Name => "Apple VPN";

        public override string SvgName => SvgNames.AppleVPN;

        public override bool SupportCredentials => true;

        public override VPNOpener CreateOpener() => null;
    }
}
