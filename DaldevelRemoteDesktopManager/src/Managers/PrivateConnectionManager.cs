using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Business.Entities;
using Daldevel.RemoteDesktopManager.Data;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The user's private (personal) vault: for each data source, a private XML data source in the
    /// user's configuration folder, worked on through its own ConnectionEngine. PrivateDataSource
    /// is the vault of the data source last refreshed; null when there is none.
    /// </summary>
    public static class PrivateConnectionManager
    {
        public const string PrivateVaultFolderName = "PrivateVault";

        private static readonly Dictionary<Guid, BaseConnectionDataSource> privateDataSources = new Dictionary<Guid, BaseConnectionDataSource>();
        private static PrivateVaultContentCache contentCache;

        public static BaseConnectionDataSource PrivateDataSource { get; set; }

        /// <summary>
        /// The folder holding the private vault files.
        /// </summary>
        public static string Folder => Path.Combine(OptionManager.ConfigurationFolder, PrivateVaultFolderName);

        public static ConnectionEngine Engine => PrivateDataSource?.Engine;

        /// <summary>
        /// The vault's entries, without the sub-connections.
        /// </summary>
        public static Connection[] Connections => ConnectionWithSubConnections.Where(c => !c.IsSubConnection).ToArray();

        public static Connection[] ConnectionWithSubConnections => Engine?.Connections ?? new Connection[0];

        /// <summary>
        /// True when the UI shows the private vault.
        /// </summary>
        public static bool IsCurrent => PrivateDataSource != null && EngineCurrencyManager.CurrentUIEngine == PrivateDataSource.Engine;

        public static bool IsReadOnly => PrivateDataSource?.IsReadOnly == true;

        public static bool IsReady => PrivateDataSource?.IsReady == true;

        /// <summary>
        /// True once the vault's entries were loaded.
        /// </summary>
        public static bool IsLoaded { get; private set; }

        /// <summary>
        /// The vault entries of the given kinds whose name, or group\name path, equals the search
        /// string (case ignored).
        /// </summary>
        public static PrivateSearchStringResult FindConnectionIDByName(PrivateVaultSearchParameter parameters)
        {
            var result = new PrivateSearchStringResult();
            if (string.IsNullOrEmpty(parameters?.SearchString))
            {
                return result;
            }

            foreach (Connection connection in ConnectionWithSubConnections)
            {
                if (parameters.ConnectionTypes != null && parameters.ConnectionTypes.Length > 0 && !parameters.ConnectionTypes.Contains(connection.ConnectionType))
                {
                    continue;
                }

                string path = string.IsNullOrEmpty(connection.Group) ? connection.Name : connection.Group + "\\" + connection.Name;
                if (string.Equals(connection.Name, parameters.SearchString, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(path, parameters.SearchString, StringComparison.OrdinalIgnoreCase))
                {
                    result.ConnectionIDs.Add(connection.ID.ToString());
                }
            }

            return result;
        }

        /// <summary>
        /// The ID under which the vault's content is cached: the vault's own ID.
        /// </summary>
        public static string GetPrivateConnectionCacheID()
        {
            return PrivateDataSource?.IDString;
        }

        /// <summary>
        /// The private vault of a data source (the current one when null); the same object each
        /// time for one data source. Null when there is no data source.
        /// </summary>
        public static BaseConnectionDataSource GetPrivateDataSource(BaseConnectionDataSource dataSource)
        {
            dataSource = dataSource ?? ConnectionManager.DataSource;
            if (dataSource == null)
            {
                return null;
            }

            if (dataSource is PrivateVaultDataSource)
            {
                return dataSource;
            }

            lock (privateDataSources)
            {
                if (!privateDataSources.TryGetValue(dataSource.ID, out BaseConnectionDataSource privateDataSource))
                {
                    privateDataSource = new PrivateVaultDataSource
                    {
                        ID = dataSource.ID,
                        OwnerDataSourceID = dataSource.ID,
                        Name = dataSource.Name,
                        FileName = Path.Combine(Folder, dataSource.ID.ToString("N") + ".xml"),
                    };
                    privateDataSources.Add(dataSource.ID, privateDataSource);
                }

                return privateDataSource;
            }
        }

        /// <summary>
        /// Every data source but a private vault itself has a private vault.
        /// </summary>
        public static bool IsSupported(BaseConnectionDataSource dataSource)
        {
            dataSource = dataSource ?? ConnectionManager.DataSource;
            return dataSource != null && !(dataSource is PrivateVaultDataSource);
        }

        public static string LoadConnectionContent(string cacheID, bool nullIfNotChanged)
        {
            return ContentCache.Load(cacheID, nullIfNotChanged);
        }

        public static void SaveConnectionContent(string content)
        {
            ContentCache.Save(GetPrivateConnectionCacheID(), content);
        }

        /// <summary>
        /// Opens the private vault of the data source (the current one when null) and loads its
        /// entries; when it has none, PrivateDataSource becomes null.
        /// </summary>
        public static void Refresh(BaseConnectionDataSource dataSource)
        {
            if (!IsSupported(dataSource))
            {
                PrivateDataSource = null;
                IsLoaded = false;
                return;
            }

            BaseConnectionDataSource privateDataSource = GetPrivateDataSource(dataSource);
            if (!privateDataSource.IsLogged)
            {
                privateDataSource.Logon();
            }

            privateDataSource.Engine.Load();
            PrivateDataSource = privateDataSource;
            IsLoaded = true;
        }

        /// <summary>
        /// The ID of the entry the user picks among the vault entries with these IDs; with
        /// autoSelectSingle, a single one is taken without asking. Null when none is picked.
        /// </summary>
        public static string SelectConnectionFromList(List<string> connectionIDs, bool includeSubConnections, bool autoSelectSingle)
        {
            Connection[] source = includeSubConnections ? ConnectionWithSubConnections : Connections;
            Connection[] candidates = source.Where(c => connectionIDs.Contains(c.ID.ToString(), StringComparer.OrdinalIgnoreCase)).ToArray();
            if (candidates.Length == 0)
            {
                return null;
            }

            if (autoSelectSingle && candidates.Length == 1)
            {
                return candidates[0].ID.ToString();
            }

            return SelectConnection(candidates)?.ID.ToString();
        }

        private static PrivateVaultContentCache ContentCache
        {
            get
            {
                if (contentCache == null || contentCache.Folder != Folder)
                {
                    contentCache = new PrivateVaultContentCache(Folder);
                }

                return contentCache;
            }
        }

        /// <summary>
        /// The user's choice among the entries. Until the UI has an entry picker
        /// (UIService.ShowSelectEntry), the names are offered in a text prompt and the typed name
        /// picks the entry.
        /// </summary>
        private static Connection SelectConnection(Connection[] candidates)
        {
            string names = string.Join("\n", candidates.Select(c => c.Name));
            string chosen = Kernel.UIService.ShowTextFieldDialog("Private vault", candidates[0].Name, "Type the name of the entry to use:\n" + names);
            return candidates.FirstOrDefault(c => string.Equals(c.Name, chosen, StringComparison.OrdinalIgnoreCase));
        }
    }
}
