using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Brings entries saved in older forms up to date.
    /// </summary>
    public static partial class MigrationConnectionManager
    {
        /// <summary>
        /// The user's own credentials are a credential entry; one saved as another type is made
        /// one. True when the entry was changed (it must then be saved again).
        /// </summary>
        public static bool MigrateMyPersonnalCredentials(Connection connection)
        {
            if (connection.ConnectionType == ConnectionType.Credential)
            {
                return false;
            }

            connection.ConnectionType = ConnectionType.Credential;
            return true;
        }
    }
}
