using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Local TCP port checks and random port picks.
    /// </summary>
    public static class PortManager
    {
        private const int FirstRegisteredPort = 1024;

        private const int FirstDynamicPort = 49152;

        private static readonly Random random = new Random();

        /// <summary>
        /// True when a local TCP listener or connection uses the port, or it cannot be bound.
        /// </summary>
        public static bool IsPortInUse(int port)
        {
            var properties = IPGlobalProperties.GetIPGlobalProperties();
            if (properties.GetActiveTcpListeners().Any(e => e.Port == port)
                || properties.GetActiveTcpConnections().Any(c => c.LocalEndPoint.Port == port))
            {
                return true;
            }

            var listener = new TcpListener(IPAddress.Any, port);
            try
            {
                listener.Start();
                return false;
            }
            catch (SocketException)
            {
                return true;
            }
            finally
            {
                listener.Stop();
            }
        }

        /// <summary>
        /// A random port from fromValue to toValue, leaving out well-known ports (below 1024),
        /// registered ports (1024-49151) and the custom ones as asked, and with checkPortInUse the
        /// ports in use. 0 when no port is left. Sessions keep no port list yet, so
        /// excludeSessionsPorts leaves nothing out.
        /// </summary>
        public static int RandomPort(int fromValue = 10000, int toValue = 0xFFFF, bool excludeWellKnownPorts = true,
            bool excludeRegisteredPorts = true, bool excludeSessionsPorts = true, int[] excludedCustomPorts = null, bool checkPortInUse = false)
        {
            var candidates = new List<int>();
            for (var port = Math.Max(fromValue, 1); port <= Math.Min(toValue, 0xFFFF); port++)
            {
                if ((excludeWellKnownPorts && port < FirstRegisteredPort)
                    || (excludeRegisteredPorts && port >= FirstRegisteredPort && port < FirstDynamicPort)
                    || (excludedCustomPorts != null && excludedCustomPorts.Contains(port)))
                {
                    continue;
                }

                candidates.Add(port);
            }

            while (candidates.Count > 0)
            {
                int index;
                lock (random)
                {
                    index = random.Next(candidates.Count);
                }

                var port = candidates[index];
                if (!checkPortInUse || !IsPortInUse(port))
                {
                    return port;
                }

                candidates[index] = candidates[candidates.Count - 1];
                candidates.RemoveAt(candidates.Count - 1);
            }

            return 0;
        }
    }
}
