namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// One step that brings an entry of an older shape up to date.
    /// </summary>
    public class MigrateConnectionAction
    {
        public MigrateConnectionAction(string name, Func<Connection, bool> migrate)
        {
            Name = name;
            Migrate = migrate;
        }

        public string Name { get; }

        /// <summary>
        /// Returns true when it changed the entry.
        /// </summary>
        public Func<Connection, bool> Migrate { get; }
    }
}
