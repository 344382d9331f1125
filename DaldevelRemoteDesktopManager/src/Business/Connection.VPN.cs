namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The entry's VPN settings, and the terminal settings the VPN code reads (SSH gateway mode).
    /// </summary>
    public partial class Connection
    {
        public VPNConnection VPN { get; set; } = new VPNConnection();

        public TerminalConnection Terminal { get; set; } = new TerminalConnection();

        /// <summary>
        /// What a reachability check of the entry probes: its host and port.
        /// </summary>
        public IsOnlineParameter ToIsOnlineParameter()
        {
            return new IsOnlineParameter { Host = Host, Port = HostPort };
        }
    }
}
