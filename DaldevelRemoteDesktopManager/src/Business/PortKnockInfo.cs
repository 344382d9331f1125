namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A port-knock sequence: the host, its ports in order, the pause between knocks and the
    /// transport.
    /// </summary>
    public class PortKnockInfo
    {
        public string Host { get; set; }

        public int[] Knocks { get; set; }

        public PortKnockVerboseLevel VerboseLevel { get; set; }

        /// <summary>
        /// Milliseconds between two knocks.
        /// </summary>
        public int Interval { get; set; }

        public PortKnockProtocol Protocol { get; set; }
    }
}
