using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// The Existing Gateway VPN kind.
    /// </summary>
    public class ExistingGatewayVPNTypeDescriptor : VPNTypeDescriptor
    {
        public override VPNApplication Application => VPNApplication.ExistingGateway;

        public override string Name => "Existing Gateway";

        public override string SvgName => SvgNames.SSHGateway;

        public override VPNOpener CreateOpener() => new LinkedVPNOpener(Application);
    }
}
