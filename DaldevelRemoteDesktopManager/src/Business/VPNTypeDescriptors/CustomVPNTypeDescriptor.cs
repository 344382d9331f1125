using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// The Custom VPN kind.
    /// </summary>
    public class CustomVPNTypeDescriptor : VPNTypeDescriptor
    {
        public override VPNApplication Application => VPNApplication.Custom;

        public override string Name => "Custom";

        public override string SvgName => SvgNames.CustomVPN;

        public override VPNOpener CreateOpener() => new CustomVPNOpener();
    }
}
