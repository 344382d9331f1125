using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// The Proxy Tunnel VPN kind. No client for it exists on this platform, so it has no opener.
    /// </summary>
    public class ProxyTunnelVPNTypeDescriptor : VPNTypeDescriptor
    {
        public override VPNApplication Application => VPNApplication.ProxyTunnel;

        public override string Name => "Proxy Tunnel";

        public override string SvgName => SvgNames.ProxyTunnel;

        public override VPNOpener CreateOpener() => null;
    }
}
