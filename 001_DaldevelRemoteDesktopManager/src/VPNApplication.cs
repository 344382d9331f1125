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
    }
}
