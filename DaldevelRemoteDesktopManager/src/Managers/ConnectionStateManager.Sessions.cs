using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Whether an entry is checked out or locked elsewhere (by another user of a shared data
    /// source); local data sources keep no states.
    /// </summary>
    public static partial class ConnectionStateManager
    {
        public static bool IsRunningElsewhere(Connection connection)
        {
            return connection != null && ConnectionStateInformations != null && ConnectionStateInformations.Any(s => s.ConnectionID == connection.ID);
        }

        /// <summary>
        /// Reads the states again; the local data sources keep none, so nothing is left.
        /// </summary>
        public static void RefreshConnectionStates()
        {
            ConnectionStateInformations = null;
        }
    }
}
