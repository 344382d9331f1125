namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// A data source kept in a MariaDB database. Its server is not reachable from here, so it keeps its settings
    /// and opening it fails.
    /// </summary>
    public class MariaDBConnectionDataSource : BaseConnectionDataSource
    {
        public override DataSourceType DataSourceType => DataSourceType.MariaDB;

        public string Server { get; set; }

        public string Database { get; set; }

        public string UserName { get; set; }
    }
}
