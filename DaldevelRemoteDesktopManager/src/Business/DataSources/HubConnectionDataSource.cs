namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// A data source kept in the maker's hub (Hub, or the user's personal hub).
    /// </summary>
    public class HubConnectionDataSource : BaseConnectionDataSource
    {
        public HubConnectionDataSource(DataSourceType dataSourceType = DataSourceType.Hub)
        {
            DataSourceType = dataSourceType;
        }

        public override DataSourceType DataSourceType { get; }

        public override bool IsEnterpriseDataSource => !IsHubPersonal;

        public bool IsHubPersonal => DataSourceType == DataSourceType.HubPersonal || DataSourceType == DataSourceType.HubPersonalLegacy;
    }
}
