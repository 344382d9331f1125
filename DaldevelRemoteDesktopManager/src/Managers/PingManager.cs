using System.Net;
using System.Net.Sockets;
using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Reachability of hosts: Wake-on-LAN and TCP port checks.
    /// </summary>
    public static partial class PingManager
    {
        /// <summary>
        /// Sends the Wake-on-LAN magic packet (6 bytes 0xFF, then the MAC address 16 times) over
        /// UDP to the entry's Wake-on-LAN address and port. False when the entry has no valid MAC
        /// address or the packet cannot be sent.
        /// </summary>
        public static bool WakeUp(Connection connection)
        {
            var events = connection?.Events;
            byte[] mac = ParseMacAddress(events?.BeforeConnectionWOLMacAddress);
            if (mac == null)
            {
                return false;
            }

            var packet = new byte[6 + 16 * 6];
            for (int i = 0; i < 6; i++)
            {
                packet[i] = 0xFF;
            }

            for (int i = 0; i < 16; i++)
            {
                Buffer.BlockCopy(mac, 0, packet, 6 + i * 6, 6);
            }

            try
            {
                string address = string.IsNullOrEmpty(events.BeforeConnectionWOLBroadcastAddress) ? IPAddress.Broadcast.ToString() : events.BeforeConnectionWOLBroadcastAddress;
                using (var client = new UdpClient())
                {
                    client.EnableBroadcast = true;
                    client.Send(packet, packet.Length, address, events.BeforeConnectionWOLPort);
                }

                LogManager.LogDebug($"Wake-on-LAN packet sent to {address}:{events.BeforeConnectionWOLPort}");
                return true;
            }
            catch (Exception ex)
            {
                LogManager.LogSilentError(ex, true);
                return false;
            }
        }

        /// <summary>
        /// True as soon as a TCP connection to host:port succeeds; tries again until timeout
        /// seconds have passed (at least one try).
        /// </summary>
        public static bool ExecutePortScan(string host, int port, int timeout)
        {
            var end = DateTime.UtcNow.AddSeconds(Math.Max(timeout, 0));
            do
            {
                try
                {
                    using (var client = new TcpClient())
                    {
                        var connect = client.ConnectAsync(host, port);
                        int wait = (int)Math.Max(100, (end - DateTime.UtcNow).TotalMilliseconds);
                        if (connect.Wait(wait) && client.Connected)
                        {
                            return true;
                        }
                    }
                }
                catch (Exception)
                {
                    // Refused or unreachable: the host may still be starting.
                }

                if (DateTime.UtcNow < end)
                {
                    Thread.Sleep(250);
                }
            }
            while (DateTime.UtcNow < end);

            return false;
        }

        private static byte[] ParseMacAddress(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            string hex = new string(value.Where(Uri.IsHexDigit).ToArray());
            if (hex.Length != 12)
            {
                return null;
            }

            var mac = new byte[6];
            for (int i = 0; i < 6; i++)
            {
                mac[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }

            return mac;
        }
    }
}
