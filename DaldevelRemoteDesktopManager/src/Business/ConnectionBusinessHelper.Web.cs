namespace Daldevel.RemoteDesktopManager.Business
{
    public static partial class ConnectionBusinessHelper
    {
        /// <summary>
        /// host:port; an IPv6 address is put in brackets.
        /// </summary>
        public static string BuildHost(string host, int port)
        {
            if (host != null && host.Contains(":") && !host.StartsWith("["))
            {
                host = "[" + host + "]";
            }

            return host + ":" + port;
        }
    }
}
