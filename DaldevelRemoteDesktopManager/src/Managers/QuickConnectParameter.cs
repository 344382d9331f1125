using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// What the quick connect field holds: the host (host, host:port or user@host), the session
    /// kind and, optionally, the credentials.
    /// </summary>
    public class QuickConnectParameter
    {
        public string Host { get; set; }

        public ConnectionType ConnectionType { get; set; } = ConnectionType.RemoteDesktop;

        public string UserName { get; set; }

        public string Domain { get; set; }

        public string Password { get; set; }
    }
}
