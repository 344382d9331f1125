using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// The SSH Tunnel VPN kind. No client for it exists on this platform, so it has no opener.
    /// </summary>
    public class NativeSshVPNTypeDescriptor : VPNTypeDescriptor
    {
        public override VPNApplication Application => VPNApplication.NativeSsh;

        public override string Name => "SSH Tunnel";

        public override string SvgName => SvgNames.Ssh;

        public override bool SupportCredentials => true;

        public override VPNOpener CreateOpener() => null;
    }
}
