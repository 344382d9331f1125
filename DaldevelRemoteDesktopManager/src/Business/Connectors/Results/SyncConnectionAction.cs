namespace Daldevel.RemoteDesktopManager.Business.Connectors.Results
{
    /// <summary>
    /// The entry changes one synchronizer (Source) asks for.
    /// </summary>
    public class SyncConnectionAction
    {
        public SyncConnectionAction(Connection source)
        {
            Source = source;
        }

        public Connection Source { get; }

        /// <summary>
        /// New entries that carry an item ID of the synchronized source.
        /// </summary>
        public List<Connection> AddedItemIDConnections { get; } = new List<Connection>();

        public List<Connection> DeletedConnections { get; } = new List<Connection>();

        /// <summary>
        /// Entries no longer in the source, to be moved under the mismatch destination group.
        /// </summary>
        public List<Connection> MovedConnections { get; } = new List<Connection>();

        public List<Connection> ExpiredConnections { get; } = new List<Connection>();

        public List<Connection> UpdatedConnections { get; } = new List<Connection>();

        public List<Connection> NewConnections { get; } = new List<Connection>();
    }
}
