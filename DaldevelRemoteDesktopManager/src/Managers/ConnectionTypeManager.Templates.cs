using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Type IDs and descriptors of entries.
    /// </summary>
    public static partial class ConnectionTypeManager
    {
        public static string GetTypeID(ConnectionType connectionType, string connectionSubType)
        {
            return connectionType.ToString() + connectionSubType;
        }

        /// <summary>
        /// The descriptor of the entry's kind: its credential kind for a credential entry, its
        /// session type otherwise; null when none is registered.
        /// </summary>
        public static BaseConnectionTypeDescriptor GetDescriptor(Connection connection)
        {
            if (connection.ConnectionType == ConnectionType.Credential)
            {
                return CredentialTypeManager.Find(connection);
            }

            return Find(connection.ConnectionType, connection.ConnectionSubType);
        }
    }
}
