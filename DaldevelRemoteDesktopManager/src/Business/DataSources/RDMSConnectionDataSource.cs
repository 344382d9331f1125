namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// A data source kept in a Daldevel server (RDMS). Its server is not reachable from here, so it keeps its settings
    /// and opening it fails.
    /// </summary>
    public class RDMSConnectionDataSource : BaseConnectionDataSource
    {
        public override DataSourceType DataSourceType => DataSourceType.RDMS;

        public override bool IsEnterpriseDataSource => true;

        public string Url { get; set; }

        public string UserName { get; set; }
    }
}
