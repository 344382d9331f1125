namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// The VPN client an entry's VPN uses.
    /// </summary>
    public enum VPNApplication
    {
        OpenVPN,
        FortiClient,
        Cisco,
        F5,
        Cisco_AnyCode,
        PulseSecure,
        SonicWall,
        WireGuard,
        Inherited,
        ExistingSession,
        ExistingSSH,
        ExistingProxyTunnel,
        JumpHost,
        ExistingGateway,
        VPNLink,
        ExistingDaldevelGatewayTunnel,
        DaldevelGateway,
        Microsoft,
        Custom,
        Apple,
        NativeSsh,
        ProxyTunnel,
        AddOn,
        JetsocatProxy,
    }
}
