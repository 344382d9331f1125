using Daldevel.RemoteDesktopManager.Business.VPNOpeners;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.VPNTypeDescriptors
{
    /// <summary>
    /// The Existing Proxy Tunnel VPN kind.
    /// </summary>
    public class ExistingProxyTunnelVPNTypeDescriptor : VPNTypeDescriptor
    {
        public override VPNApplication Application => VPNApplication.ExistingProxyTunnel;

        public override string Name => "Existing Proxy Tunnel";

        public override string SvgName => SvgNames.ProxyTunnel;

        public override VPNOpener CreateOpener() => new LinkedVPNOpener(Application);
    }
}
