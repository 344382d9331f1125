namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// When an entry's VPN is used: None never; Private defers to the parent folders.
    /// </summary>
    public enum VPNMode
    {
        None,
        Private,
        DefaultInternet,
        Proxy,
        AutoDetect,
        InheritedFromParent,
    }

    /// <summary>
    /// How the program waits after opening a VPN before it opens the session.
    /// </summary>
    public enum VPNConnectionWaitType
    {
        None,
        Online,
        OnlineAndTimer,
    }

    /// <summary>
    /// The SSH gateway mode of a terminal entry; None means no gateway.
    /// </summary>
    public enum SSHGatewayMode
    {
        None,
        Closed,
    }
}
