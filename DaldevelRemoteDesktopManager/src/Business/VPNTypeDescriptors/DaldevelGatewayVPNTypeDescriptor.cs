using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// The Daldevel Gateway VPN kind. No client for it exists on this platform, so it has no opener.
    /// </summary>
    public class DaldevelGatewayVPNTypeDescriptor : VPNTypeDescriptor
    {
        public override VPNApplication Application => VPNApplication.DaldevelGateway;

        public override string Name => "Daldevel Gateway";

        public override string SvgName => SvgNames.DaldevelGateway;

        public override VPNOpener CreateOpener() => null;
    }
}
