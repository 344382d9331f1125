using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Kernel;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The current data source and its entries.
    /// </summary>
    public static partial class ConnectionManager
    {
        /// <summary>
        /// Setting it switches the current data source: the changing event (a handler can cancel),
        /// the logon, the data source's settings and policies, the changed event, the system
        /// message and the database upgrade. A data source that cannot be opened goes offline when
        /// a local copy of its entries exists, and otherwise stays current but not logged.
        /// </summary>
        public static BaseConnectionDataSource DataSource
        {
            get => EngineCurrencyManager.DataSourceEngine.DataSource;
            set
            {
                BaseConnectionDataSource current = DataSource;

                if (!DataSourceManager.InvokeDataSourceChanging(current, value))
                {
                    return;
                }

                if (current != null && current != value && current.IsLogged)
                {
                    current.Logoff(true, false);
                }

                ConnectionEngine engine = value?.Engine ?? new ConnectionEngine(null);
                EngineCurrencyManager.DataSourceEngine = engine;
                OfflineManager.Reset(value);

                if (value == null)
                {
                    return;
                }

                if (!Open(engine))
                {
                    return;
                }

                if (!DataSourceManager.ApplyPolicies(engine.DataSourceSettings, true))
                {
                    // The user abandoned a second-factor setup the data source requires: its
                    // entries, loaded above, are neither shown nor opened.
                    engine.SetConnections(new Connection[0]);
                    value.Logoff(true, false);
                    return;
                }

                PrivateConnectionManager.Refresh(value);

                if (!DataSourceManager.DisableDataSourceChanged)
                {
                    DataSourceManager.InvokeDataSourceChanged(value, EventArgs.Empty);
                }

                DataSourceManager.ProcessDataSourceSettingsPolicies(engine, true);
                DataSourceManager.ProcessDataSourceSystemMessage(engine);

                if (DataSourceManager.IsDatabaseUpgradeRequired(value))
                {
                    DataSourceManager.UpgradeDatabase(value);
                }
            }
        }

        public static string DataSourceID => DataSource?.IDString;

        public static Guid? DataSourceIDGuid => DataSource?.ID;

        /// <summary>
        /// The current data source's settings; new settings when none is open.
        /// </summary>
        public static DataSourceSettings DataSourceSettings => EngineCurrencyManager.DataSourceEngine.DataSourceSettings;

        public static bool IsLogged => DataSource?.IsLogged == true;

        public static bool IsReady => DataSource?.IsReady == true;

        /// <summary>
        /// Logs the current data source off: it must be logged on again before use.
        /// </summary>
        public static void Logoff(bool silent)
        {
            DataSource?.Logoff(silent, false);
        }

        /// <summary>
        /// Reads the current data source's settings again.
        /// </summary>
        public static void RefreshDataSourceSettings()
        {
            if (IsReady)
            {
                EngineCurrencyManager.DataSourceEngine.LoadDataSourceSettings();
            }
        }

        public static void SaveConnection(BaseConnectionDataSource dataSource, Connection connection)
        {
            dataSource.Engine.Save(connection);
        }

        public static void DeleteConnection(BaseConnectionDataSource dataSource, Connection connection)
        {
            dataSource.Engine.Delete(connection);
        }

        /// <summary>
        /// Logs on and loads the settings and entries; on failure goes offline when a local copy
        /// exists, otherwise tells the user. True when the data source is logged.
        /// </summary>
        private static bool Open(ConnectionEngine engine)
        {
            BaseConnectionDataSource dataSource = engine.DataSource;
            try
            {
                dataSource.Logon();
                engine.LoadDataSourceSettings();
                engine.Load();
                return true;
            }
            catch (Exception ex)
            {
                LogManager.LogSilentError(ex);
                if (dataSource.IsLogged)
                {
                    dataSource.Logoff(true, false);
                }

                if (OfflineManager.HasOfflineCache(dataSource))
                {
                    OfflineManager.GoOffline(engine, true);
                }
                else if (!DataSourceManager.StayDisconnected)
                {
                    UIService.ShowErrorMessage(ex.Message);
                }

                return false;
            }
        }
    }
}
