using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Host reachability: ICMP echo, TCP port checks, DNS and URL checks.
    /// </summary>
    public static partial class PingManager
    {
        /// <summary>
        /// True when a network interface other than loopback is up.
        /// </summary>
        public static bool HasActiveInternetConnection => NetworkInterface.GetIsNetworkAvailable()
            && NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);

        /// <summary>
        /// The first IPv4 address of this machine that is not loopback; empty when there is none.
        /// </summary>
        public static string LocalIP => NetworkInterface.GetAllNetworkInterfaces()
            .Where(n => n.OperationalStatus == OperationalStatus.Up)
            .SelectMany(n => n.GetIPProperties().UnicastAddresses)
            .Select(a => a.Address)
            .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a))?.ToString() ?? string.Empty;

        /// <summary>
        /// An entry can be checked when it names a host.
        /// </summary>
        public static bool CanCheckIsOnline(Connection connection)
        {
            return connection != null && !string.IsNullOrEmpty(connection.Host);
        }

        /// <summary>
        /// The DNS name of a host or address; the host itself when it cannot be resolved.
        /// </summary>
        public static string GetHostName(string host, bool showErrorMessage)
        {
            try
            {
                return Dns.GetHostEntry(host).HostName;
            }
            catch (Exception ex) when (ex is SocketException || ex is ArgumentException)
            {
                if (showErrorMessage)
                {
                    LogManager.LogSilentError(ex, true);
                }

                return host;
            }
        }

        /// <summary>
        /// Socket method: a TCP connection to Host:Port is accepted within the ping timeout (ms).
        /// ICMP method: one of PacketCount echoes is answered.
        /// </summary>
        public static bool IsOnline(IsOnlineParameter parameters)
        {
            if (parameters == null || string.IsNullOrEmpty(parameters.Host))
            {
                return false;
            }

            int timeout = OptionManager.Options.PingTimeout > 0 ? OptionManager.Options.PingTimeout : 1000;
            if (parameters.Method == PingConnectionMethod.Socket)
            {
                return CanConnect(parameters.Host, parameters.Port, timeout);
            }

            for (int i = 0; i < Math.Max(1, parameters.PacketCount); i++)
            {
                if (Ping(parameters.Host, timeout))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The first of the entry's host and the alternate hosts that answers; null when none does.
        /// </summary>
        public static string IsOnlineAlternateHostList(Connection connection, IEnumerable<string> alternateHostList, PingConnectionMethod method)
        {
            var hosts = new[] { connection?.Host }.Concat(alternateHostList ?? Enumerable.Empty<string>()).Where(h => !string.IsNullOrEmpty(h));
            return hosts.FirstOrDefault(h => IsOnline(new IsOnlineParameter { Host = h, Port = connection?.HostPort ?? 0, Method = method }));
        }

        /// <summary>
        /// True when the URL answers a HEAD request with any HTTP status.
        /// </summary>
        public static bool IsUrlOnline(string url)
        {
            try
            {
                var request = WebRequest.Create(url);
                request.Method = "HEAD";
                request.Timeout = 5000;
                using (request.GetResponse())
                {
                    return true;
                }
            }
            catch (WebException ex)
            {
                return ex.Response != null;
            }
            catch (Exception ex) when (ex is UriFormatException || ex is NotSupportedException)
            {
                return false;
            }
        }

        public static bool IsValidIP(string fromIp)
        {
            return IPAddress.TryParse(fromIp ?? string.Empty, out _);
        }

        /// <summary>
        /// The host's first address (IPv4 first); null when it cannot be resolved.
        /// </summary>
        public static IPAddress ResolveHostIP(string host, bool showErrorMessage)
        {
            if (IPAddress.TryParse(host ?? string.Empty, out var address))
            {
                return address;
            }

            try
            {
                var addresses = Dns.GetHostAddresses(host);
                return addresses.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork) ?? addresses.FirstOrDefault();
            }
            catch (Exception ex) when (ex is SocketException || ex is ArgumentException)
            {
                if (showErrorMessage)
                {
                    LogManager.LogSilentError(ex, true);
                }

                return null;
            }
        }

        private static bool CanConnect(string host, int port, int timeout)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    return client.ConnectAsync(host, port).Wait(timeout) && client.Connected;
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is AggregateException || ex is ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// One ICMP echo (Mono uses the system's ping when it may not open raw sockets).
        /// </summary>
        private static bool Ping(string host, int timeout)
        {
            try
            {
                using (var ping = new System.Net.NetworkInformation.Ping())
                {
                    return ping.Send(host, timeout).Status == IPStatus.Success;
                }
            }
            catch (Exception ex) when (ex is PingException || ex is InvalidOperationException || ex is NotSupportedException)
            {
                return false;
            }
        }
    }
}
