using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Questions about an entry's family.
    /// </summary>
    public static partial class ConnectionDefinitionManager
    {
        public static bool IsGroupType(Connection connection)
        {
            return connection != null && connection.ConnectionType == ConnectionType.Group;
        }

        /// <summary>
        /// A session entry: one whose type is a registered session type.
        /// </summary>
        public static bool IsSessionType(Connection connection)
        {
            return connection != null && ConnectionTypeManager.Descriptors.Any(d => d.ConnectionType == connection.ConnectionType);
        }

        /// <summary>
        /// Playlists are kept apart from the entries (PlayListManager), so no entry is one.
        /// </summary>
        public static bool IsPlaylistType(Connection connection, bool includeSubTypes)
        {
            return false;
        }
    }
}
