namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// A data source kept in the maker's personal cloud hub. Its server is not reachable from
    /// here, so it keeps its settings and opening it fails.
    /// </summary>
    public class HubPersonalConnectionDataSource : BaseConnectionDataSource
    {
        public override DataSourceType DataSourceType => DataSourceType.HubPersonal;

        public string Url { get; set; }

        public string UserName { get; set; }
    }
}
