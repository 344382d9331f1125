using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The configured data sources, the current one and its state.
    /// </summary>
    public interface IDataSourceService : IService
    {
        event EventHandler DataSourceChanged;
        event EventHandler DataSourceChanging;

        bool AllowDataSourceSettingsHistory { get; }
        BaseConnectionDataSource CurrentUIDataSource { get; }
        DataSourceSessionState CurrentSessionState { get; }
        string DBID { get; }
        BaseConnectionDataSource DataSource { get; set; }
        BaseConnectionDataSource[] DataSources { get; }
        List<Guid> DatasourceVersionMismatchIdList { get; set; }
        bool DisableDataSourceChanged { get; set; }
        BaseConnectionDataSource FirstDataSource { get; }
        bool HasDataSources { get; }
        bool IsAdvancedDataSource { get; }
        bool IsDvls { get; }
        bool IsEnterpriseDataSource { get; }
        bool IsHub { get; }
        bool IsHubPersonal { get; }
        bool IsReadOnly { get; }
        bool IsReady { get; }
        bool IsReadyOrOffline { get; }
        bool IsTemporaryDatasource { get; set; }
        bool StayDisconnected { get; set; }
        DataSourceUserSettings UserSettings { get; }

        bool ApplyPolicies(DataSourceSettings dataSourceSettings, bool isLoadDataSourceSettings = false);
        void AddSessionState(DataSourceSessionState state);
        bool CanSaveDataSourcePassword(BaseConnectionDataSource dataSource);
        DataSourceSettings CreateNewDataSourceSettings();
        BaseConnectionDataSource FindDataSource(string id);
        BaseConnectionDataSource FindDataSource(Guid id);
        BaseConnectionDataSource FindDataSourceByDataSourceID(string dataSourceID);
        BaseConnectionDataSource FindDataSourceByDBID(string dbid);
        string FindDataSourceIDByDBID(string dbid);
        DataSourcePowerShellCredentials FindPowerShellCredentials(string dataSourceId);
        BaseConnectionDataSource FromConnection(Connection connection);
        BaseConnectionDataSource GetDefaultDataSource();
        void InvokeDataSourceChanged(BaseConnectionDataSource datasourceChanged, EventArgs e);
        bool InvokeDataSourceChanging(BaseConnectionDataSource currentDataSource, BaseConnectionDataSource newDataSource);
        bool IsDataSourceOnline(BaseConnectionDataSource newDataSource);
        void ProcessDataSourceSystemMessage(ConnectionEngine engine);
        void ProcessDataSourceSettingsPolicies(ConnectionEngine engine, bool doMyAccountSettingsMigration);
        void PromptVersionMismatchMessage(Guid dataSourceId);
        void RemoveSessionState(string dataSourceId);
        void SaveDataSourceSettings(BaseConnectionDataSource dataSource, DataSourceSettings newDataSourceSettings);
        void SaveUserSettings();
        void SelectDataSource();
        void Tick();
        bool UpgradeDatabase(BaseConnectionDataSource dataSource);
    }
}
