using System.Net.Sockets;
using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Knocks a sequence of ports on a host (a knock daemon then opens the real port).
    /// </summary>
    public static class PortKnockManager
    {
        private const int KnockTimeout = 200;

        /// <summary>
        /// Knocks each port in order: a TCP connection attempt, or one UDP datagram; waits the
        /// interval between knocks. Failures of single knocks are expected and ignored.
        /// </summary>
        public static void Knock(PortKnockInfo info)
        {
            if (info?.Knocks == null || string.IsNullOrEmpty(info.Host))
            {
                return;
            }

            for (int i = 0; i < info.Knocks.Length; i++)
            {
                int port = info.Knocks[i];
                if (info.VerboseLevel == PortKnockVerboseLevel.Verbose)
                {
                    LogManager.LogInfo($"Port knock {info.Protocol} {info.Host}:{port}");
                }

                try
                {
                    if (info.Protocol == PortKnockProtocol.Udp)
                    {
                        using (var client = new UdpClient())
                        {
                            client.Send(new byte[] { 0 }, 1, info.Host, port);
                        }
                    }
                    else
                    {
                        using (var client = new TcpClient())
                        {
                            client.ConnectAsync(info.Host, port).Wait(KnockTimeout);
                        }
                    }
                }
                catch (Exception)
                {
                    // A closed port refuses the knock; the daemon still sees it.
                }

                if (i < info.Knocks.Length - 1 && info.Interval > 0)
                {
                    Thread.Sleep(info.Interval);
                }
            }
        }
    }
}
