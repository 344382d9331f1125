/*
 * Wraps the active connection data source held by ConnectionManager and the list of configured
 * data sources from OptionManager. It adds lookups by ID and database ID, applies data source
 * policies to the application options and the lock settings, and tracks which system messages the
 * user chose to ignore. It also keeps in-memory lists of session states and PowerShell
 * credentials, one per data source ID. After a data source change, InvokeDataSourceChanged raises
 * the event first and then recomputes the registration serial and the JWT licenses. Tick forwards
 * a timer tick to the active data source once every 31 calls. Password and sensitive-value
 * resolution goes to the current UI engine's data source, which may differ from the active one.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.Options;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.RemoteDesktopManager.Services;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// All state is static and shared by every caller. Nothing in this class locks it.
    /// </summary>
    public static class DataSourceManager
    {
        #region Variables

        /// <summary>
        /// Nesting counter behind DisableDataSourceAndRepositoryChanging. Any value above zero
        /// means changing is disabled, and the setter never lets it go below zero.
        /// </summary>
        static int disableDataSourceAndRepositoryChanging;
        /// <summary>
        /// Credentials kept in memory per data source ID. Add does not check for duplicates, and
        /// lookups return the first entry whose DataSourceId matches exactly.
        /// </summary>
        static readonly List<Business.DataSourcePowerShellCredentials> powerShellCredentials = new List<Business.DataSourcePowerShellCredentials>();
        /// <summary>
        /// Session states, at most one per ID when added through AddSessionState, because a later
        /// state with the same ID is copied onto the existing one.
        /// </summary>
        static readonly List<Business.DataSourceSessionState> states = new List<Business.DataSourceSessionState>();

        /// <summary>
        /// IDs of data sources for which the version mismatch message has been prompted.
        /// PromptVersionMismatchMessage appends to it without checking for duplicates.
        /// </summary>
        private static List<Guid> datasourceVersionMismatchIdList = new List<Guid>();

        /// <summary>
        /// Counts Tick calls since the last forwarded tick. A data source change resets it to zero.
        /// </summary>
        static int tickCount;

        #endregion

        #region Properties

        /// <summary>
        /// Reads and writes go straight to ConnectionManager.DataSource. Setting it here raises no
        /// DataSourceChanged event from this class.
        /// </summary>
        public static BaseConnectionDataSource DataSource
        {
            get => ConnectionManager.DataSource;
            set => ConnectionManager.DataSource = value;
        }

        public static List<Guid> DatasourceVersionMismatchIdList 
        { 
            get
            {
                // When the field has been set to null, each read returns a new empty list that is
                // not stored. Items added to that list are therefore not kept.
                return datasourceVersionMismatchIdList ?? new List<Guid>();
            }
            set 
            {
                datasourceVersionMismatchIdList = value;
            }
        }

        #endregion

        #region Methods Public

        /// <summary>
        /// Returns false only when a forced two-factor setup is refused or fails, and true
        /// otherwise. The finally block cleans up offline data and the UI whenever setup was
        /// abandoned.
        /// </summary>
        public static bool ApplyPolicies(DataSourceSettings dataSourceSettings, bool isLoadDataSourceSettings = false)
        {
            bool setupAbandoned = false;

            try
            {
                // With no settings or no active data source there is nothing to apply.
                // setupAbandoned is still false, so the finally block does nothing.
                if (dataSourceSettings == null || DataSource == null)
                {
                    return true;
                }

                if (dataSourceSettings.InstalledAddOns != null && dataSourceSettings.InstalledAddOns.Any())
                {
                    // Union merges the add-ons without duplicates. If the option array is null,
                    // the null-conditional keeps it null, so no add-ons are added.
                    OptionManager.Options.InstalledAddOns = OptionManager.Options.InstalledAddOns?.Union(dataSourceSettings.InstalledAddOns).ToArray();
                }

                // The active data source's DBID is overwritten only when the settings supply a
                // non-empty value.
                if (!string.IsNullOrEmpty(dataSourceSettings.DBID))
                {
                    DataSource.DBID = dataSourceSettings.DBID;
                }

                if (dataSourceSettings.DisableDataSourcePassword)
                {
                    DataSource.DisableDataSourcePassword();
                }

                // The integrated flag is saved only when locking with the application password is
                // not already possible.
                if (dataSourceSettings.ForceApplicationPasswordWindows && !LockManager.CanLockWithApplicationPassword)
                {
                    LockManager.SaveIntegratedFlag();
                }

                if (dataSourceSettings.HideRegistration)
                {
                    OptionManager.Options.UseDefaultRegistration = false;
                }

                // Applies Policies for Open with attributes in Options
                if (PolicyManager.Policy.DisableOpenWithParameters)
                {
                    // Unlike the other checks here, this one reads PolicyManager.Policy rather
                    // than the settings argument.
                    OptionManager.Options.AllowSpecialOpenInDashboard = false;
                    OptionManager.Options.AllowSwitchDisplayOpenInDashboard = false;
                }

                // The user is prompted only when Google authentication is forced and no key is
                // stored yet. A stored key skips the whole block.
                if (dataSourceSettings.ForceApplicationGoogleAuthentification && string.IsNullOrEmpty(LockManager.GoogleAuthenticatorKey))
                {
                    // Only an explicit Cancel abandons setup here. Any other answer goes on to
                    // configuration.
                    if (UIService.ShowQuestionMessage(MsgResources.YouNeedToHaveAGoogleAuthenticatorAccountToLogonDoYouWantToConfigureIt, UIResources.lblConfigure, UIResources.lblCancel) == DialogResult.Cancel)
                    {
                        setupAbandoned = true;
                        return false;
                    }

                    TwoFactorInfo twoFactor = new TwoFactorInfo();

                    if (!UIService.ConfigureGoogleAuthenticator(twoFactor, false))
                    {
                        setupAbandoned = true;
                        return false;
                    }
                    // The key is stored only after configuration succeeds, so a failed attempt
                    // leaves the key empty and the prompt appears again on the next call.
                    LockManager.GoogleAuthenticatorKey = twoFactor.Key;
                }

                if (dataSourceSettings.ForceApplicationDuoAuthentification && string.IsNullOrEmpty(LockManager.DuoAuthenticationAccountName))
                {
                    // This check differs from the Google one: any answer other than Yes, not just
                    // Cancel, abandons setup.
                    if (UIService.ShowQuestionMessage(MsgResources.YouNeedToHaveADuoSetupToLogonDoYouWantToConfigureIt, UIResources.lblConfigure, UIResources.lblCancel) != DialogResult.Yes)
                    {
                        setupAbandoned = true;
                        return false;
                    }

                    TwoFactorInfo twoFactor = new TwoFactorInfo();
                    DuoData data = new DuoData(LockManager.DuoAuthenticationAccountName);

                    // Passing false and Remember mirrors the Google call. A failed configuration
                    // abandons setup the same way.
                    if (!UIService.ConfigureDuo(twoFactor, false, TwoFactorUsageMode.Remember))
                    {
                        setupAbandoned = true;
                        return false;
                    }
                }
            }
            finally
            {
                // Runs on every exit, including the early return false. For advanced data sources
                // that clear offline data on load, it resets the security caches and the offline
                // store, then refreshes the main form if one exists.
                if (setupAbandoned)
                {
                    if (ConnectionManager.DataSource.IsAdvancedDataSource && ConnectionManager.DataSource.Offline.ClearOfflineOnLoad)
                    {
                        SecurityManager.ResetUserSecurityContextAndCaches();
                        OfflineManager.Reset(ConnectionManager.DataSource);
                    }

                    if (UIService.FrmMain != null)
                    {
                        UIService.FrmMain.RefreshDataSources();
                        UIService.FrmMain.RefreshSelectedDataSource();
                    }
                }
            }

            // Reached only when no early return happened, so every forced setup either succeeded
            // or was not needed.
            return true;
        }

        /// <summary>
        /// Falls back to the default data source when the selection dialog returns null. Refreshing
        /// requires UIService.FrmMain to exist.
        /// </summary>
        public static void SelectDataSource()
        {
            ConnectionManager.DataSource = UIService.SelectDataSource() ?? GetDefaultDataSource();
            UIService.FrmMain.RefreshDataSources();
        }

        /// <summary>
        /// Forwards every 31st call. The counter reaches 31 on the 31st call, passes the
        /// greater-than-30 test, resets to 0 and ticks the data source, so calls 1 to 30 do
        /// nothing.
        /// </summary>
        public static void Tick()
        {
            tickCount++;

            if (tickCount > 30)
            {
                tickCount = 0;
                ConnectionManager.DataSource?.Tick();
            }

        }

        #endregion

        /// <summary>
        /// Do not employ for any use case or third parties.
        /// Used for a special Licensing Policy use case with MDM.
        /// Used to gather some Data before an event fireing.
        /// </summary>
        public static bool InvokeDataSourceChanging(BaseConnectionDataSource currentDataSource, BaseConnectionDataSource newDataSource)
        {
            // Handlers cancel by setting Cancel on the args. With no handlers, or none that
            // cancel, the result is true. The sender is the current data source.
            var args = new DataSourceChangingEventArgs(currentDataSource, newDataSource);
            DataSourceChanging?.Invoke(currentDataSource, args);
            return !args.Cancel;
        }

        public static void InvokeDataSourceChanged(BaseConnectionDataSource datasourceChanged, EventArgs e)
        {
            // The event is raised before the registration state below is updated, so handlers
            // still see the previous serial.
            DataSourceChanged?.Invoke(datasourceChanged, e);

            // Restarts the Tick cycle so the new data source waits a full 31 ticks.
            tickCount = 0;

            // Guid.Empty stands for no data source ID.
            RegistrationManager.LicenseDatasourceID = ConnectionManager.DataSourceIDGuid ?? Guid.Empty;
            // The serial and licenses come from the changed data source's engine, while the type
            // and login checks below read ConnectionManager.DataSource.
            ConnectionEngine engine = datasourceChanged.Engine;

            //Use the serial from Datasource. Changed due to issue SAM-646 for GUI save, SAM-1521 for SaveFileToConnections, SAM-2346/2388 for datasource Personal/Enterprise change
            if (datasourceChanged is SQLiteConnectionDataSource || datasourceChanged is HubPersonalConnectionDataSource)
            {
                // SQLite and Hub Personal sources take the serial from their engine. Every other
                // type uses the current user's serial, which is null when the user has none.
                RegistrationManager.Serial = LicenseManager.GetSerial(engine);
            }
            else
            {
                RegistrationManager.Serial = LicenseManager.GetUserSerial(SecurityManager.User)?.Serial;
            }

            // Only SQL Server and SQLite refresh licenses. Each license with a blank JWT or an
            // expired one is updated. A null Licenses collection yields null, and the block is
            // skipped.
            if (ConnectionManager.DataSource.DataSourceType == DataSourceType.SQLServer || ConnectionManager.DataSource.DataSourceType == DataSourceType.SQLite)
            {
                var serialJwtTokens = engine.Licenses?.Where(x => string.IsNullOrWhiteSpace(x.SerialJwt) || x.IsExpired).ToArray();

                if (!ArrayUtils.IsNullOrEmpty(serialJwtTokens))
                {
                    foreach (var serialJwtToken in serialJwtTokens)
                    {
                        RegistrationManager.UpdateJwtLicense(serialJwtToken.Serial, true);
                    }
                }
            }

            // Registration is checked for every change, but setting the serial from the engine and
            // the UI registration check happen only when logged in.
            RegistrationManager.CheckRegistration();

            if (ConnectionManager.DataSource.IsLogged)
            {
                RegistrationManager.TrySetSerial(engine);
                UIService.CheckRegistration();
            }
        }

        public static event EventHandler DataSourceChanged;
        /// <summary>
        /// Declared as a plain EventHandler, so handlers must cast the args to
        /// DataSourceChangingEventArgs to set Cancel.
        /// </summary>
        public static event EventHandler DataSourceChanging;

        static void SetDataSourceAndRepositoryChangingState()
        {
        }

        /// <summary>
        /// Returns the dialog's don't-show-again choice. A true result makes
        /// ProcessDataSourceSystemMessage record the message hash.
        /// </summary>
        static bool ShowSystemMessage(string systemMessage)
        {
            return UIService.ShowSystemMessage(systemMessage).DontShowMessageAgain;
        }

        /// <summary>
        /// False when there is no active data source.
        /// </summary>
        public static bool AllowDataSourceSettingsHistory
        {
            get
            {
                if (DataSource == null)
                {
                    return false;
                }

                return DataSource.AllowDataSourceSettingsHistory;
            }
        }

        /// <summary>
        /// Gets or creates the state for the active data source ID. A created state is registered
        /// right away, so later reads return the same object. Requires a non-null DataSourceID,
        /// because the lookup upper-cases it.
        /// </summary>
        public static DataSourceSessionState CurrentSessionState
        {
            get
            {
                DataSourceSessionState result = FindSessionState(DataSourceID);

                if (result == null)
                {
                    result = new DataSourceSessionState(DataSourceID);

                    AddSessionState(result);
                }

                return result;
            }
        }

        /// <summary>
        /// Comes from the current UI engine, which can differ from the active DataSource.
        /// </summary>
        public static BaseConnectionDataSource CurrentUIDataSource
        {
            get { return EngineCurrencyManager.CurrentUIEngine.DataSource; }
        }

        public static string DataSourceID => ConnectionManager.DataSourceID;

        public static Guid? DataSourceIDGuid => ConnectionManager.DataSourceIDGuid;

        public static BaseConnectionDataSource[] DataSources => OptionManager.OptionSensitive.DataSources;

        public static bool DataSourceSelectionPrompted { get; set; }

        /// <summary>
        /// Zero when there is no root connection.
        /// </summary>
        public static int DataVersion
        {
            get
            {
                if (RootConnectionManager.HasRootConnection)
                {
                    return RootConnectionManager.RootConnection.Root.DataVersion;
                }

                return 0;
            }
        }

        /// <summary>
        /// Falls back to the data source's IDString when no DBID is set, and returns null when
        /// there is no active data source.
        /// </summary>
        public static string DBID
        {
            get
            {
                if (DataSource == null)
                {
                    return null;
                }

                if (string.IsNullOrEmpty(DataSource.DBID))
                {
                    return DataSource.IDString;
                }

                return DataSource.DBID;
            }
        }

        /// <summary>
        /// Works as a nesting count: setting true twice and false once leaves it disabled, with a
        /// count of 1. Extra false sets stop at zero.
        /// </summary>
        public static bool DisableDataSourceAndRepositoryChanging
        {
            get { return disableDataSourceAndRepositoryChanging > 0; }
            set
            {
                if (value)
                {
                    disableDataSourceAndRepositoryChanging++;
                }
                else
                {
                    disableDataSourceAndRepositoryChanging--;

                    if (disableDataSourceAndRepositoryChanging < 0)
                    {
                        disableDataSourceAndRepositoryChanging = 0;
                    }
                }

                SetDataSourceAndRepositoryChangingState();
            }
        }

        public static bool DisableDataSourceChanged { get; set; }

        public static BaseConnectionDataSource FirstDataSource => OptionManager.OptionSensitive.FirstDataSource;

        public static bool HasDataSources => OptionManager.OptionSensitive.HasDataSources;

        public static bool IsAdvancedDataSource
        {
            get
            {
                if (DataSource == null)
                {
                    return false;
                }

                return DataSource.IsAdvancedDataSource;
            }
        }

        public static bool IsDvls
        {
            get
            {
                if (DataSource == null)
                {
                    return false;
                }

                return DataSource.DataSourceType == DataSourceType.DVLS;
            }
        }

        /// <summary>
        /// True when the data source itself is enterprise. It is also true for SQLite and both Hub
        /// Personal types when the data source is licensed.
        /// </summary>
        public static bool IsEnterpriseDataSource
        {
            get
            {
                if (DataSource == null)
                {
                    return false;
                }

                if (DataSource.IsEnterpriseDataSource)
                {
                    return true;
                }

                DataSourceType type = DataSource.DataSourceType;

                if (type == DataSourceType.SQLite || type == DataSourceType.HubPersonal || type == DataSourceType.HubPersonalLegacy)
                {
                    if (LicenseManager.IsDataSourceLicensed)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public static bool IsHub
        {
            get
            {
                if (DataSource == null)
                {
                    return false;
                }

                return DataSource.DataSourceType == DataSourceType.Hub;
            }
        }

        /// <summary>
        /// Both HubPersonal and HubPersonalLegacy count.
        /// </summary>
        public static bool IsHubPersonal
        {
            get
            {
                if (DataSource == null)
                {
                    return false;
                }

                DataSourceType type = DataSource.DataSourceType;

                return type == DataSourceType.HubPersonal || type == DataSourceType.HubPersonalLegacy;
            }
        }

        /// <summary>
        /// True when the data source is read-only. It is also true when the settings use ReadOnly
        /// for major version mismatches and the source is flagged for one, except on a development
        /// computer. Reads ConnectionManager.DataSourceSettings without a null check.
        /// </summary>
        public static bool IsReadOnly
        {
            get
            {
                BaseConnectionDataSource ds = ConnectionManager.DataSource;

                if (ds == null)
                {
                    return false;
                }

                return ds.IsReadOnly 
                    || (ConnectionManager.DataSourceSettings.MajorVersionMismatchMode == MajorVersionMismatchMode.ReadOnly 
                    && ds.IsReadOnlyFromMajorVersionMismatch
                    && !SystemManager.IsDevelopmentComputer);
            }
        }

        public static bool IsReady => ConnectionManager.IsReady;

        /// <summary>
        /// True when ready or when working offline.
        /// </summary>
        public static bool IsReadyOrOffline => IsReady || OfflineManager.IsOffline;

        public static bool IsSQLite
        {
            get
            {
                if (DataSource == null)
                {
                    return false;
                }

                return DataSource.DataSourceType == DataSourceType.SQLite;
            }
        }

        public static bool IsTemporaryDatasource { get; set; }

        /// <summary>
        /// The data source setting can only turn merging on. When it is false or no data source is
        /// loaded, the application option decides.
        /// </summary>
        public static bool MergeSessionTools
        {
            get
            {
                var engine = EngineCurrencyManager.CurrentUIEngine;
                if (engine.DataSource != null)
                {
                    if (engine.DataSourceSettings.LoadSessionToolInSessions)
                    {
                        return true;
                    }
                }

                return OptionManager.Options.LoadSessionToolInSessions;
            }
        }

        public static bool StayDisconnected { get; set; }

        /// <summary>
        /// Uses the custom security's settings only when security is supported and a custom
        /// security exists. Otherwise it uses the data source's own. Requires an active data
        /// source.
        /// </summary>
        public static DataSourceUserSettings UserSettings
        {
            get
            {
                if (ConnectionManager.DataSource.Security.IsSupported)
                {
                    if (SecurityManager.CustomSecurity == null)
                    {
                        return ConnectionManager.DataSource.UserSettings;
                    }
                    else
                    {
                        return SecurityManager.CustomSecurity.UserSettings;
                    }
                }
                else
                {
                    return ConnectionManager.DataSource.UserSettings;
                }
            }
        }

        #region Methods Public

        /// <summary>
        /// Null is ignored, and duplicates are added as is.
        /// </summary>
        public static void AddPowerShellCredentials(Business.DataSourcePowerShellCredentials credentials)
        {
            if (credentials == null)
            {
                return;
            }

            powerShellCredentials.Add(credentials);
        }

        /// <summary>
        /// An existing state with the same ID keeps its identity and has the new values copied onto
        /// it. Otherwise the new state is appended. Null is ignored.
        /// </summary>
        public static void AddSessionState(DataSourceSessionState state)
        {
            if (state == null)
            {
                return;
            }

            DataSourceSessionState existing = FindSessionState(state.DataSourceId);

            if (existing == null)
            {
                states.Add(state);
            }
            else
            {
                MapObjectUtils.Map(state, existing);
            }
        }

        /// <summary>
        /// True when the data source or its engine is missing. Otherwise true unless the settings
        /// disable the data source password.
        /// </summary>
        public static bool CanSaveDataSourcePassword(BaseConnectionDataSource dataSource)
        {
            if (dataSource?.Engine == null)
            {
                return true;
            }

            return dataSource.Engine.DataSourceSettings.DisableDataSourcePassword == false;
        }

        /// <summary>
        /// Each call gets the default security provider and a new upper-case GUID as its DBID.
        /// </summary>
        public static DataSourceSettings CreateNewDataSourceSettings()
        {
            DataSourceSettings settings = new DataSourceSettings();

            InitializeDataSourceSettings(settings);

            return settings;
        }

        /// <summary>
        /// Matches IDString exactly and case-sensitively, unlike FindDataSourceByDataSourceID,
        /// which ignores case.
        /// </summary>
        public static BaseConnectionDataSource FindDataSource(string id)
        {
            if (ArrayUtils.IsNullOrEmpty(DataSources))
            {
                return null;
            }

            foreach (BaseConnectionDataSource ds in DataSources)
            {
                if (ds.IDString == id)
                {
                    return ds;
                }
            }

            return null;
        }

        /// <summary>
        /// Checks the active data source first, even if it is not in the list. The database ID
        /// lookup, when requested, compares id.ToString() while ignoring case.
        /// </summary>
        public static BaseConnectionDataSource FindDataSource(Guid id, bool checkForDatabaseID = false)
        {
            if (DataSource != null && DataSource.ID == id)
            {
                return DataSource;
            }

            if (ArrayUtils.IsNullOrEmpty(DataSources))
            {
                return null;
            }

            foreach (BaseConnectionDataSource ds in DataSources)
            {
                if (ds.ID == id)
                {
                    return ds;
                }
            }

            if (checkForDatabaseID)
            {
                return FindDataSourceByDBID(id.ToString());
            }

            return null;
        }

        /// <summary>
        /// Find a datasource matching a datasource ID.
        /// 
        /// Does not match on database ID.
        /// </summary>
        /// <param name="dataSourceID">Data source ID to match.</param>
        /// <returns>The matching datasource if any.</returns>
        public static BaseConnectionDataSource FindDataSourceByDataSourceID(string dataSourceID)
        {
            if (string.IsNullOrEmpty(dataSourceID))
            {
                return null;
            }

            // Case-insensitive match on IDString only, returning the first hit in list order.
            foreach (BaseConnectionDataSource ds in DataSources)
            {
                if (string.Equals(ds.IDString, dataSourceID, StringComparison.OrdinalIgnoreCase))
                {
                    return ds;
                }
            }

            return null;
        }

        /// <summary>
        /// For each data source in order, a DBID match is checked and then an IDString match, so
        /// the first source matching either wins.
        /// </summary>
        public static BaseConnectionDataSource FindDataSourceByDBID(string dbid)
        {
            if (string.IsNullOrEmpty(dbid))
            {
                return null;
            }

            foreach (BaseConnectionDataSource ds in DataSources)
            {
                if (string.Equals(ds.DBID, dbid, StringComparison.OrdinalIgnoreCase))
                {
                    return ds;
                }

                //Compare using IDString for safety. To Review after new mechanism fully implemented.
                if (string.Equals(ds.IDString, dbid, StringComparison.OrdinalIgnoreCase))
                {
                    return ds;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the datasource ID, matching a database ID.
        /// 
        /// If not found, returns the original items, assuming the data was already a datasource ID.
        /// </summary>
        /// <param name="dbid">Database ID.</param>
        /// <returns>The matching datasource ID if found, OR the original item.</returns>
        public static string FindDataSourceIDByDBID(string dbid)
        {
            //  Optimization case, we dont need to lookup ourselves!
            if (string.Equals(DataSource.DBID, dbid, StringComparison.OrdinalIgnoreCase))
            {
                // Requires an active data source. If its DBID matches, its ID is returned without
                // searching the list.
                return DataSourceID;
            }

            // Lookup matching datasource.
            BaseConnectionDataSource source = FindDataSourceByDBID(dbid);

            // Return the matching datasource id, OR dbid.
            return source == null ? dbid : source.IDString;
        }

        /// <summary>
        /// Collects every source matching DBID or IDString, each once because of the continue
        /// statements. Returns null for an empty dbid but an empty array when nothing matches.
        /// </summary>
        public static BaseConnectionDataSource[] FindDataSourcesByDBID(string dbid)
        {
            if (string.IsNullOrEmpty(dbid))
            {
                return null;
            }

            List<BaseConnectionDataSource> result = new List<BaseConnectionDataSource>();

            foreach (BaseConnectionDataSource ds in DataSources)
            {
                if (string.Equals(ds.DBID, dbid, StringComparison.OrdinalIgnoreCase))
                {
                    result.Add(ds);
                    continue;
                }

                //Compare using IDString for safety. To Review after new mechanism fully implemented.
                if (string.Equals(ds.IDString, dbid, StringComparison.OrdinalIgnoreCase))
                {
                    result.Add(ds);
                    continue;
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Exact, case-sensitive match; returns the first entry or null.
        /// </summary>
        public static DataSourcePowerShellCredentials FindPowerShellCredentials(string dataSourceId)
        {
            return powerShellCredentials.Find((credentials) => (credentials.DataSourceId == dataSourceId));
        }

        /// <summary>
        /// A null connection maps to the active data source. Private connections map to the private
        /// data source, and connections in the global repository map to the global vault.
        /// Everything else maps to the active source.
        /// </summary>
        public static BaseConnectionDataSource FromConnection(Connection connection)
        {
            if (connection == null)
            {
                return DataSource;
            }

            if (connection.IsPrivate)
            {
                return PrivateConnectionManager.PrivateDataSource;
            }

            if (ExtensionUtils.ToGuid(connection.RepositoryID) == RepositoryManager.GlobalRepositoryID)
            {
                return GlobalConnectionManager.GlobalVaultDataSource;
            }

            return DataSource;
        }

        /// <summary>
        /// Returns the first source flagged as default, or else the first configured one, or null
        /// when none are configured.
        /// </summary>
        public static BaseConnectionDataSource GetDefaultDataSource()
        {
            if (ArrayUtils.IsNullOrEmpty(DataSources))
            {
                return null;
            }

            foreach (BaseConnectionDataSource ds in DataSources)
            {
                if (ds.IsDefault)
                {
                    return ds;
                }
            }

            return DataSources[0];
        }

        /// <summary>
        /// True only for a ready data source whose upgrader reports an upgrade is required. A
        /// missing upgrader counts as false. Both outcomes are logged at verbose level.
        /// </summary>
        public static bool IsDatabaseUpgradeRequired(BaseConnectionDataSource dataSource)
        {
            bool result = dataSource != null
                        && dataSource.IsReady
                        && dataSource.Upgrader?.IsUpgradeRequired == true;

            if (result)
            {
                DI.Resolve<IProfileService>().LogDebug($"IsDatabaseUpgradeRequired - Result:true, IsReady/IsLogged:{dataSource.IsReady}/{dataSource.IsLogged}, UpgradeActionCount:{dataSource?.Upgrader?.UpgradeActionCount}, DatabaseVersion:{dataSource?.Upgrader?.DatabaseVersion}", ProfilerLevel.Verbose);
            }
            else
            {
                DI.Resolve<IProfileService>().LogDebug($"IsDatabaseUpgradeRequired - Result:false, IsReady/IsLogged:{dataSource?.IsReady}/{dataSource?.IsLogged}", ProfilerLevel.Verbose);
            }

            return result;
        }

        /// <summary>
        /// A source that cannot ping counts as online. Only a supported ping that returns false
        /// makes it offline.
        /// </summary>
        public static bool IsDataSourceOnline(BaseConnectionDataSource dataSource)
        {
            using (DebugStopwatchManager.Create("IsDataSourceOnline"))
            {
                if (dataSource.SupportPingOnline && dataSource.PingOnline(false) == false)
                {
                    return false;
                }

                return true;
            }
        }

        public static bool IsWebUISupported(SecurityManagementOpenMode mode)
        {
            if (DataSource == null)
            {
                return false;
            }

            return DataSource.Security.IsWebUISupported(mode);
        }

        /// <summary>
        /// Duplicate IDs are fixed before the per-source migration so later steps work with unique
        /// IDs.
        /// </summary>
        public static void MigrateDataSources(BaseConnectionDataSource[] dataSources)
        {
            if (ArrayUtils.IsNullOrEmpty(dataSources))
            {
                return;
            }

            FixupDataSourceId(dataSources);

            foreach (BaseConnectionDataSource ds in dataSources)
            {
                // Starting from at least 15.x, the Online Backup option was a check box. Now it's a combo box.
                if (!string.IsNullOrEmpty(ds.OnlineBackupDataSourceName) && ds.BackupConnectionType == 0)
                {
                    // Only sources that have an online backup name and a backup type still at 0
                    // get the online backup type.
                    ds.BackupConnectionType = BackupManager.OnlineBackupDescriptor.BackupConnectionType;
                }

                if (!(ds is DaldevelOnlineDriveConnectionDataSource))
                {
                    MigrateDataSourcePlatformSpecific(ds);
                }
            }
        }

        /// <summary>
        /// Options are saved only if a policy changed something. These policies only turn features
        /// off and never turn them back on.
        /// </summary>
        public static void ProcessDataSourceSettingsPolicies(ConnectionEngine engine, bool doMyAccountSettingsMigration)
        {
            bool mustSave = false;

            if (doMyAccountSettingsMigration)
            {
                MyAccountSettingsManager.DoDataSourceSettingsMyAccountSettingsMigration();
            }

            // Auto update is disabled only while the startup check is still on. Once
            // CheckForUpdateAtStartup is false this block does not run again.
            if (engine.DataSourceSettings.DisableAutoUpdateLinux && OptionManager.Options.CheckForUpdateAtStartup)
            {
                OptionManager.Options.CheckForUpdateAtStartup = false;
                OptionManager.Options.DisableAutoUpdate = true;
                mustSave = true;
            }

            if (engine.DataSourceSettings.DisableStackTrace && !OptionManager.Options.DisableStackTrace)
            {
                OptionManager.Options.DisableStackTrace = true;
                mustSave = true;
            }

            if (mustSave)
            {
                OptionManager.SaveOptions(false);
            }
        }

        /// <summary>
        /// Nothing happens without an engine or loaded settings. An empty message clears the ignore
        /// record, and a message equal to the last one processed this session is skipped.
        /// </summary>
        public static void ProcessDataSourceSystemMessage(ConnectionEngine engine)
        {
            if (engine == null)
            {
                return;
            }

            if (!engine.IsDataSourceSettingsLoaded)
            {
                return;
            }

            DataSourceSettings settings = engine.DataSourceSettings;

            if (string.IsNullOrEmpty(settings.SystemMessage))
            {
                // Removing the record means the same message is shown again if it comes back
                // later.
                RemoveIgnoreSystemMessage(engine);
                return;
            }

            if (settings.SystemMessage == engine.DataSource.LastSystemMessage)
            {
                // Already processed
                return;
            }

            if (PowerShellManager.IsPowerShell || ApplicationManager.IsLauncher)
            {
                // Don't display messages in PowerShell or Launcher
                return;
            }

            // Only the hash is stored, and an ignored message is recognised by comparing hashes,
            // so any change to its text shows it again.
            string messageHash = UnsafeEncryptionUtils.CreateSHAHash(settings.SystemMessage);

            // Passing true looks up an existing ignore record without creating one, so null means
            // not ignored.
            IgnoredSystemMessageInfo ignoredSystemMessageInfo = FindIgnoredSystemMessageInfo(settings, settings.DBID, true);

            if (ignoredSystemMessageInfo != null && ignoredSystemMessageInfo.Message == messageHash)
            {
                return; // Ignored
            }

            // The dialog runs through ThreadManager.Invoke. Only a don't-show-again choice creates
            // or gets the record, stores the hash and saves the option extension.
            ThreadManager.Invoke(() =>
                   {
                       if (!ShowSystemMessage(settings.SystemMessage))
                       {
                           return;
                       }

                       ignoredSystemMessageInfo = FindIgnoredSystemMessageInfo(settings, settings.DBID, false);

                       ignoredSystemMessageInfo.Message = messageHash;

                       OptionManager.SaveOptionExtension();
                   });

            // Marks the text as processed, so later calls with the same text return early whatever
            // the user chose.
            engine.DataSource.LastSystemMessage = settings.SystemMessage ?? string.Empty;
        }

        /// <summary>
        /// Removes the first exact match and does nothing when there is none.
        /// </summary>
        public static void RemovePowerShellCredentials(string dataSourceId)
        {
            var credentials = FindPowerShellCredentials(dataSourceId);

            if (credentials == null)
            {
                return;
            }

            powerShellCredentials.Remove(credentials);
        }

        /// <summary>
        /// Removes the state found by FindSessionState. The same upper-casing rule applies.
        /// </summary>
        public static void RemoveSessionState(string dataSourceId)
        {
            DataSourceSessionState state = FindSessionState(dataSourceId);

            if (state == null)
            {
                return;
            }

            states.Remove(state);
        }

        /// <summary>
        /// This method and the resolvers below it use the current UI engine's data source, not the
        /// active DataSource.
        /// </summary>
        public static string ResolvePassword(string value)
        {
            return CurrentUIDataSource.ResolvePassword(value);
        }

        public static string ResolvePasswordHistory(Connection connection, PasswordHistory passwordHistory)
        {
            return CurrentUIDataSource.ResolvePasswordHistory(connection, passwordHistory);
        }

        public static void ResolvePasswords(Connection connection)
        {
            CurrentUIDataSource.ResolvePasswords(connection);
        }

        public static void ResolvePasswords(Connection connection, AttachmentItem attachment)
        {
            CurrentUIDataSource.ResolvePasswords(connection, attachment);
        }

        public static string ResolveSensitive(string sensitiveValue)
        {
            return CurrentUIDataSource.ResolveSensitive(sensitiveValue);
        }

        /// <summary>
        /// A sealed entry on a source that supports sealing needs confirmation first. Declining
        /// throws UserCancelConnectionException, which the caller must handle.
        /// </summary>
        public static string ResolveSensitiveHistory(Connection connection, PasswordHistory passwordHistory)
        {
            if (CurrentUIDataSource.IsSealedEntriesSupported && connection.SealState == SealState.Sealed)
            {
                if (UIManager.ShowYesNoWarningMessage(string.Format(MsgResources.SealedEntryXIsAboutToBeUnsealedAndNotifyAllAdministratorsAreYouSureYouWantToProceed, connection.Name)) != DialogResult.Yes)
                {
                    throw new UserCancelConnectionException();
                }
            }

            return CurrentUIDataSource.ResolveSensitiveHistory(connection, passwordHistory);
        }

        /// <summary>
        /// Same sealed-entry confirmation as ResolveSensitiveHistory. Declining throws before
        /// anything is resolved.
        /// </summary>
        public static void ResolveSensitives(Connection connection)
        {
            if (CurrentUIDataSource.IsSealedEntriesSupported && connection.SealState == SealState.Sealed)
            {
                if (UIManager.ShowYesNoWarningMessage(string.Format(MsgResources.SealedEntryXIsAboutToBeUnsealedAndNotifyAllAdministratorsAreYouSureYouWantToProceed, connection.Name)) != DialogResult.Yes)
                {
                    throw new UserCancelConnectionException();
                }
            }

            CurrentUIDataSource.ResolveSensitives(connection);
        }

        /// <summary>
        /// The refresh after saving makes ConnectionManager reload the data source settings so the
        /// new values take effect.
        /// </summary>
        public static void SaveDataSourceSettings(BaseConnectionDataSource dataSource, Business.DataSourceSettings newDataSourceSettings)
        {
            dataSource.SaveDataSourceSettings(newDataSourceSettings);

            ConnectionManager.RefreshDataSourceSettings();
        }

        /// <summary>
        /// With custom security, the user settings are serialized, pushed to the server only when
        /// online, and always written to the offline store. The finally block saves the options and
        /// the sensitive options even if a step throws.
        /// </summary>
        public static void SaveUserSettings()
        {
            try
            {
                if (ConnectionManager.DataSource.Security.IsSupported && SecurityManager.CustomSecurity != null)
                {
                    SecurityManager.CustomSecurity.SetUserSettings(SecurityManager.CustomSecurity.UserSettings.ToXml(OfflineManager.IsOffline));

                    if (!OfflineManager.IsOffline)
                    {
                        ConnectionManager.DataSource.Security.SaveUserSettings();
                    }

                    OfflineManager.Save(ConnectionManager.DataSource);
                }
            }
            finally
            {
                OptionManager.SaveOptions(true);
                OptionManager.SaveOptionsSensitive();
            }
        }

        /// <summary>
        /// Exact ID match. It sets ConnectionManager.DataSource directly and returns false when no
        /// source matches.
        /// </summary>
        public static bool SelectDataSource(Guid dataSourceID)
        {
            foreach (BaseConnectionDataSource source in DataSources)
            {
                if (source.ID == dataSourceID)
                {
                    ConnectionManager.DataSource = source;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A null argument means the active data source. Non-default vault modes and sources
        /// needing no upgrade return true without doing anything. Otherwise the result is the
        /// upgrade's outcome, and success shows a message.
        /// </summary>
        public static bool UpgradeDatabase(BaseConnectionDataSource dataSource)
        {
            if (dataSource == null)
            {
                dataSource = ConnectionManager.DataSource;
            }

            if (dataSource.VaultMode != VaultMode.Default)
            {
                return true;
            }

            if (!IsDatabaseUpgradeRequired(dataSource))
            {
                return true;
            }

            if (dataSource.Upgrader.Upgrade(false))
            {
                UIManager.ShowMessage(MsgResources.DatabaseUpgradeSuccessful);
                
                return true;
            }

            return false;
        }

        #endregion

        #region Methods Private

        /// <summary>
        /// A record matches only when its DBID equals both the settings' DBID and dbID. With
        /// allowEmpty false and no match, a new record for dbID is appended to the option extension
        /// and returned.
        /// </summary>
        private static IgnoredSystemMessageInfo FindIgnoredSystemMessageInfo(DataSourceSettings dataSourceSettings, string dbID, bool allowEmpty)
        {
            foreach (IgnoredSystemMessageInfo info in OptionManager.OptionExtension.IgnoredSystemMessageList)
            {
                if (info.DBID == dataSourceSettings.DBID)
                {
                    if (info.DBID == dbID)
                    {
                        return info;
                    }
                }
            }

            if (allowEmpty)
            {
                return null;
            }

            IgnoredSystemMessageInfo result = new IgnoredSystemMessageInfo(dbID);

            OptionManager.OptionExtension.IgnoredSystemMessageList.Add(result);

            return result;
        }

        /// <summary>
        /// The lookup ID is upper-cased but stored IDs are compared as is, so states stored with
        /// lower-case IDs are not found. A null ID throws.
        /// </summary>
        static DataSourceSessionState FindSessionState(string dataSourceId)
        {
            dataSourceId = dataSourceId.ToUpperInvariant();

            return states.Find((state) => (state.DataSourceId == dataSourceId));
        }

        /// <summary>
        /// If any IDString appears twice, every data source gets a new GUID, not only the
        /// duplicates. For example, IDs A, B, A become three new IDs.
        /// </summary>
        static void FixupDataSourceId(BaseConnectionDataSource[] dataSources)
        {
            List<string> ids = new List<string>();

            bool mustFixId = false;

            foreach (var ds in dataSources)
            {
                if (ids.Exists(s => s == ds.IDString))
                {
                    mustFixId = true;
                    break;
                }

                ids.Add(ds.IDString);
            }

            if (mustFixId)
            {
                LogManager.LogInfo("Data source guid duplicate, modifying the id");
                foreach (var ds in dataSources)
                {
                    ds.ID = Guid.NewGuid();
                }
            }
        }

        /// <summary>
        /// Null is ignored.
        /// </summary>
        static void InitializeDataSourceSettings(DataSourceSettings settings)
        {
            if (settings == null)
            {
                return;
            }

            settings.SecurityProviderName = DefaultSecurityProvider.ProviderName;

            settings.DBID = Guid.NewGuid().ToString().ToUpperInvariant();
        }

        /// <summary>
        /// Removes at most one record, the one FindIgnoredSystemMessageInfo returns for the
        /// settings' DBID.
        /// </summary>
        private static void RemoveIgnoreSystemMessage(ConnectionEngine engine)
        {
            if (engine == null)
            {
                return;
            }

            if (!engine.IsDataSourceSettingsLoaded)
            {
                return;
            }

            IgnoredSystemMessageInfo info = FindIgnoredSystemMessageInfo(engine.DataSourceSettings, engine.DataSourceSettings.DBID, true);

            if (info == null)
            {
                return;
            }

            OptionManager.OptionExtension.IgnoredSystemMessageList.Remove(info);
        }

        private static bool MigrateDataSourcePlatformSpecific(BaseConnectionDataSource dataSource)
        {
            return false;
        }

        #endregion

        /// <summary>
        /// The prompt is shown before the ID is recorded, and the ID is appended even if it is
        /// already in the list.
        /// </summary>
        public static void PromptVersionMismatchMessage(Guid dataSourceId)
        {
            UIService.PromptVersionMismatchMessage();

            DatasourceVersionMismatchIdList.Add(dataSourceId);
        }
    }
}
