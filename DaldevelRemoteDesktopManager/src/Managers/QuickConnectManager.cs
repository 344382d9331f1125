using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Opens a session to a typed host without saving an entry.
    /// </summary>
    public static class QuickConnectManager
    {
        /// <summary>
        /// Makes an entry of the parameter's kind from "[user@]host[:port]" and its credentials and
        /// opens it; false when the host is empty or nothing opened.
        /// </summary>
        public static bool QuickConnect(QuickConnectParameter parameter)
        {
            string host = parameter?.Host?.Trim();
            if (string.IsNullOrEmpty(host))
            {
                return false;
            }

            var connection = new Connection { Name = host, ConnectionType = parameter.ConnectionType, Password = parameter.Password };
            connection.Credentials.UserName = parameter.UserName;
            connection.Credentials.Domain = parameter.Domain;

            int at = host.LastIndexOf('@');
            if (at > 0 && !host.Contains("://"))
            {
                connection.Credentials.UserName = host.Substring(0, at);
                host = host.Substring(at + 1);
            }

            int colon = host.LastIndexOf(':');
            if (colon > 0 && !host.Contains("://") && int.TryParse(host.Substring(colon + 1), out int port))
            {
                connection.HostPort = port;
                host = host.Substring(0, colon);
            }

            connection.Host = host;
            return ConnectionTypeManager.OpenConnection(connection, null) != null;
        }
    }
}
