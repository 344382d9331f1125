using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The data source's shared templates and synchronizers as the engine holds them. Shared
    /// templates are kept by the data source as entries marked SharedTemplate; the engine keeps
    /// them apart from its entries.
    /// </summary>
    public partial class ConnectionEngine
    {
        private readonly List<Connection> templates = new List<Connection>();

        /// <summary>
        /// The repository (vault) of the data source the engine works on.
        /// </summary>
        public string RepositoryID => RepositoryManager.GlobalRepositoryID.ToString();

        /// <summary>
        /// True for the engine of the user's private vault.
        /// </summary>
        public bool IsPrivate => DataSource != null && DataSource == PrivateConnectionManager.PrivateDataSource;

        public Connection[] Templates
        {
            get
            {
                lock (templates)
                {
                    return templates.ToArray();
                }
            }
        }

        public bool HasTemplates => Templates.Length > 0;

        /// <summary>
        /// The synchronizer entries.
        /// </summary>
        public Connection[] Sync => Connections.Where(c => c.ConnectionType == ConnectionType.Sync).ToArray();

        /// <summary>
        /// The entries whose parent is connection.
        /// </summary>
        public List<Connection> FindSubConnections(Connection connection)
        {
            string id = connection.ID.ToString();
            return Connections.Where(c => string.Equals(c.ParentID, id, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        /// <summary>
        /// Writes the template to the data source as a shared template, replacing the one with the
        /// same ID.
        /// </summary>
        public void SaveTemplate(Connection template)
        {
            template.SharedTemplate = true;
            template.LocalTemplate = false;
            DataSource.SaveConnection(template);

            lock (templates)
            {
                templates.RemoveAll(t => t.ID == template.ID);
                templates.Add(template);
            }
        }

        public void DeleteTemplate(Connection template)
        {
            DataSource.DeleteConnection(template);

            lock (templates)
            {
                templates.RemoveAll(t => t.ID == template.ID);
            }
        }

        /// <summary>
        /// Adds a template kept in the old form (an entry) as a shared template.
        /// </summary>
        public void LegacyAddTemplate(Connection template)
        {
            SaveTemplate(template);
        }

        /// <summary>
        /// Keeps the shared templates among loaded entries and gives the others.
        /// </summary>
        private IEnumerable<Connection> SplitTemplates(IEnumerable<Connection> loaded)
        {
            var list = (loaded ?? new Connection[0]).ToList();
            lock (templates)
            {
                templates.Clear();
                templates.AddRange(list.Where(c => c.SharedTemplate));
            }

            return list.Where(c => !c.SharedTemplate);
        }
    }
}
