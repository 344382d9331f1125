namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// A data source kept in a MySQL database. Its server is not reachable from here, so it keeps its settings
    /// and opening it fails.
    /// </summary>
    public class MySQLConnectionDataSource : BaseConnectionDataSource
    {
        public override DataSourceType DataSourceType => DataSourceType.MySQL;

        public string Server { get; set; }

        public string Database { get; set; }

        public string UserName { get; set; }
    }
}
