using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Whether the global vault is the current one, and what it accepts.
    /// </summary>
    public static partial class GlobalConnectionManager
    {
        public static bool IsCurrent => GlobalVaultDataSource != null && ConnectionManager.DataSource == GlobalVaultDataSource;

        /// <summary>
        /// The global vault holds credentials, folders and plain sessions, not documents or PAM.
        /// </summary>
        public static bool IsConnectionTypeSupported(Connection connection)
        {
            return connection.ConnectionType != ConnectionType.Document && connection.ConnectionType != ConnectionType.PAM;
        }
    }
}
