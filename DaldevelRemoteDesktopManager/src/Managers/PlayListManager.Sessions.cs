using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The playlist of the sessions open now, so they can be opened again together.
    /// </summary>
    public static partial class PlayListManager
    {
        public const string OpenedConnectionsPlayListName = "Opened connections";

        /// <summary>
        /// Saves the current data source's entries that are open as the "Opened connections"
        /// playlist (replacing the previous one).
        /// </summary>
        public static void SaveOpenedConnections()
        {
            var engine = EngineCurrencyManager.DataSourceEngine;
            if (engine?.DataSource == null)
            {
                return;
            }

            var ids = engine.Connections.Where(c => OpenedConnectionManager.IsOpened(c)).Select(c => c.ID.ToString()).ToArray();
            SavePlayList(new ConnectionPlayList { Name = OpenedConnectionsPlayListName, ConnectionIDs = ids }, true);
        }
    }
}
