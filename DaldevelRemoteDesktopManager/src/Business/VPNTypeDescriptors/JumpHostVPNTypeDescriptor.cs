using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// The Jump Host VPN kind.
    /// </summary>
    public class JumpHostVPNTypeDescriptor : VPNTypeDescriptor
    {
        public override VPNApplication Application => VPNApplication.JumpHost;

        public override string Name => "Jump Host";

        public override string SvgName => SvgNames.Ssh;

        public override VPNOpener CreateOpener() => new LinkedVPNOpener(Application);
    }
}
