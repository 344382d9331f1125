using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// The Existing Daldevel Gateway Tunnel VPN kind.
    /// </summary>
    public class ExistingDaldevelGatewayTunnelVPNTypeDescriptor : VPNTypeDescriptor
    {
        public override VPNApplication Application => VPNApplication.ExistingDaldevelGatewayTunnel;

        public override string Name => "Existing Daldevel Gateway Tunnel";

        public override string SvgName => SvgNames.DaldevelGateway;

        public override VPNOpener CreateOpener() => new LinkedVPNOpener(Application);
    }
}
