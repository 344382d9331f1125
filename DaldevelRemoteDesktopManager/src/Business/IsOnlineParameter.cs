namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// What an "is the host online?" check probes: the host, the port for a socket check, the
    /// method, and how many ICMP echoes to try.
    /// </summary>
    public class IsOnlineParameter
    {
        public string Host { get; set; }

        public int Port { get; set; }

        public PingConnectionMethod Method { get; set; }

        public int PacketCount { get; set; } = 1;
    }
}
