namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// A data source kept in a Microsoft SQL Server database. Its server is not reachable from here, so it keeps its settings
    /// and opening it fails.
    /// </summary>
    public class SQLServerConnectionDataSource : BaseConnectionDataSource
    {
        public override DataSourceType DataSourceType => DataSourceType.SQLServer;

        public override bool IsEnterpriseDataSource => true;

        public string Server { get; set; }

        public string Database { get; set; }

        public string UserName { get; set; }
    }
}
