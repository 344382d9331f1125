namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The outcome of opening a VPN: which kind, the entry whose VPN it is, the entry that asked
    /// for it, and whether it is up.
    /// </summary>
    public class VpnResult
    {
        public VPNApplication Application { get; set; }

        public string ApplicationSubType { get; set; }

        /// <summary>
        /// The entry whose VPN settings were opened (a linked entry for the kinds that reuse one).
        /// </summary>
        public Connection VPNConnection { get; set; }

        public Connection Owner { get; set; }

        public string Name { get; set; }

        public bool Opened { get; set; }

        /// <summary>
        /// True when nothing is left to wait for (e.g. an already open linked session).
        /// </summary>
        public bool Ready { get; set; }

        public int DynamicPort { get; set; } = -1;

        public DefaultBoolean ForceLocalhost { get; set; }
    }
}
