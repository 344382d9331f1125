namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// A data source kept in a file on a WebDAV server. Its server is not reachable from here, so it keeps its settings
    /// and opening it fails.
    /// </summary>
    public class WebDavConnectionDataSource : BaseConnectionDataSource
    {
        public override DataSourceType DataSourceType => DataSourceType.WebDav;

        public string Url { get; set; }

        public string UserName { get; set; }
    }
}
