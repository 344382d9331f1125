using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// The Existing SSH Tunnel VPN kind.
    /// </summary>
    public class ExistingSSHVPNTypeDescriptor : VPNTypeDescriptor
    {
        public override VPNApplication Application => VPNApplication.ExistingSSH;

        public override string Name => "Existing SSH Tunnel";

        public override string SvgName => SvgNames.Ssh;

        public override VPNOpener CreateOpener() => new LinkedVPNOpener(Application);
    }
}
