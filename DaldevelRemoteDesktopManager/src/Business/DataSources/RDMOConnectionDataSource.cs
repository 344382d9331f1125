namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// A data source kept in the Daldevel cloud (RDMO). Its server is not reachable from here, so it keeps its settings
    /// and opening it fails.
    /// </summary>
    public class RDMOConnectionDataSource : BaseConnectionDataSource
    {
        public override DataSourceType DataSourceType => DataSourceType.RDMO;

        public override bool IsEnterpriseDataSource => true;

        public string Url { get; set; }

        public string UserName { get; set; }
    }
}
