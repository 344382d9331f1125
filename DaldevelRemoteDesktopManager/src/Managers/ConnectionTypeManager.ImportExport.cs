using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Type names and connectors for exports and reports.
    /// </summary>
    public static partial class ConnectionTypeManager
    {
        /// <summary>
        /// The descriptor's display name, else the type's name.
        /// </summary>
        public static string GetTypeName(Connection connection)
        {
            return GetDescriptor(connection)?.Name ?? connection.ConnectionType.ToString();
        }

        /// <summary>
        /// The session descriptor that connects entries of this type.
        /// </summary>
        public static ConnectionTypeDescriptor FindConnector(ConnectionType connectionType, string connectionSubType)
        {
            return Find(connectionType, connectionSubType);
        }
    }
}
