using Daldevel.RemoteDesktopManager.Business.DataSources;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Works on the entries of one data source: loads them, adds, saves and deletes them through
    /// the data source, and holds the data source's settings.
    /// </summary>
    public partial class ConnectionEngine
    {
        private readonly List<Connection> connections = new List<Connection>();

        public ConnectionEngine(BaseConnectionDataSource dataSource)
        {
            DataSource = dataSource;
        }

        public BaseConnectionDataSource DataSource { get; }

        public DataSourceSettings DataSourceSettings { get; set; } = new DataSourceSettings();

        /// <summary>
        /// True once the settings were read from the data source.
        /// </summary>
        public bool IsDataSourceSettingsLoaded { get; private set; }

        /// <summary>
        /// The licences stored in the data source; empty when it keeps none.
        /// </summary>
        public DataSourceLicense[] Licenses { get; set; } = new DataSourceLicense[0];

        /// <summary>
        /// The entries as last loaded or changed.
        /// </summary>
        public Connection[] Connections
        {
            get
            {
                lock (connections)
                {
                    return connections.ToArray();
                }
            }
        }

        public event EventHandler ConnectionsChanged;

        /// <summary>
        /// Reads every entry from the data source, replacing those held.
        /// </summary>
        public void Load()
        {
            Connection[] loaded = DataSource.LoadConnections();
            SetConnections(loaded);
            // Entries saved in older forms are brought up to date once loaded.
            ServiceContainer.Resolve<Services.IMigrationConnectionService>()?.MigrateDataSource(this);
        }

        /// <summary>
        /// Holds these entries as the data source's, e.g. from an offline copy.
        /// </summary>
        public void SetConnections(IEnumerable<Connection> loaded)
        {
            lock (connections)
            {
                connections.Clear();
                connections.AddRange(SplitTemplates(loaded));
            }

            ConnectionsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reads the settings from the data source; a data source without stored settings gives
        /// new settings.
        /// </summary>
        public void LoadDataSourceSettings()
        {
            DataSourceSettings = DataSource.LoadDataSourceSettings() ?? new DataSourceSettings();
            IsDataSourceSettingsLoaded = true;
        }

        public Connection Find(Guid id)
        {
            lock (connections)
            {
                return connections.Find(c => c.ID == id);
            }
        }

        /// <summary>
        /// The entry whose ID is this text (any case); null when the text is not an ID or no entry
        /// has it.
        /// </summary>
        public Connection FindConnection(string id)
        {
            return Guid.TryParse(id, out Guid guid) ? Find(guid) : null;
        }

        public Connection FindByName(string name)
        {
            lock (connections)
            {
                return connections.Find(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// Writes the entry to the data source: a new entry is added, a known one (same ID)
        /// replaced.
        /// </summary>
        public void Save(Connection connection)
        {
            DataSource.SaveConnection(connection);

            lock (connections)
            {
                int index = connections.FindIndex(c => c.ID == connection.ID);
                if (index >= 0)
                {
                    connections[index] = connection;
                }
                else
                {
                    connections.Add(connection);
                }
            }

            ConnectionsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Removes the entry (by ID) from the data source.
        /// </summary>
        public void Delete(Connection connection)
        {
            DataSource.DeleteConnection(connection);

            lock (connections)
            {
                connections.RemoveAll(c => c.ID == connection.ID);
            }

            ConnectionsChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
