using System.Xml.Serialization;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Whether the program works offline from its data source, on a local copy of its entries
    /// kept in the user's configuration folder (Offline/&lt;data source ID&gt;.xml).
    /// </summary>
    public static class OfflineManager
    {
        public static bool IsOffline { get; private set; }

        public static string GetOfflineFileName(BaseConnectionDataSource dataSource)
        {
            return Path.Combine(OptionManager.ConfigurationFolder, "Offline", dataSource.IDString + ".xml");
        }

        public static bool HasOfflineCache(BaseConnectionDataSource dataSource)
        {
            return dataSource != null && File.Exists(GetOfflineFileName(dataSource));
        }

        /// <summary>
        /// Works on the local copy of the engine's data source: its entries are read from the copy
        /// when one exists.
        /// </summary>
        public static void GoOffline(ConnectionEngine engine, bool ignoreExceptions)
        {
            BaseConnectionDataSource dataSource = engine?.DataSource;
            if (dataSource != null && HasOfflineCache(dataSource))
            {
                using (var stream = File.OpenRead(GetOfflineFileName(dataSource)))
                {
                    engine.SetConnections((Connection[])new XmlSerializer(typeof(Connection[])).Deserialize(stream));
                }
            }

            IsOffline = true;
        }

        /// <summary>
        /// Leaves offline mode: the current data source's entries are read from it again.
        /// </summary>
        public static void GoOnline()
        {
            IsOffline = false;
            ConnectionEngine engine = EngineCurrencyManager.DataSourceEngine;
            if (engine?.DataSource != null)
            {
                engine.Load();
            }
        }

        /// <summary>
        /// Leaves offline mode and drops the data source's local copy, when it clears it on load.
        /// </summary>
        public static void Reset(BaseConnectionDataSource dataSource)
        {
            IsOffline = false;

            if (dataSource != null && dataSource.Offline != null && dataSource.Offline.ClearOfflineOnLoad && HasOfflineCache(dataSource))
            {
                File.Delete(GetOfflineFileName(dataSource));
            }
        }

        /// <summary>
        /// Writes the local copy of the data source's entries, when it allows offline use.
        /// </summary>
        public static void Save(BaseConnectionDataSource dataSource)
        {
            if (dataSource?.Offline == null || !dataSource.Offline.AllowOffline)
            {
                return;
            }

            string fileName = GetOfflineFileName(dataSource);
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            using (var stream = File.Create(fileName))
            {
                new XmlSerializer(typeof(Connection[])).Serialize(stream, dataSource.Engine.Connections);
            }
        }
    }
}
