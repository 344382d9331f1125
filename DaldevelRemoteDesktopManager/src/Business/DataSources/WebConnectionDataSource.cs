namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// A data source kept in a file read from a web server. Its server is not reachable from here, so it keeps its settings
    /// and opening it fails.
    /// </summary>
    public class WebConnectionDataSource : BaseConnectionDataSource
    {
        public override DataSourceType DataSourceType => DataSourceType.Web;

        public string Url { get; set; }

        public string UserName { get; set; }
    }
}
