namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// A data source kept in a file on an FTP server. Its server is not reachable from here, so it keeps its settings
    /// and opening it fails.
    /// </summary>
    public class FtpConnectionDataSource : BaseConnectionDataSource
    {
        public override DataSourceType DataSourceType => DataSourceType.Ftp;

        public string Host { get; set; }

        public int Port { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// The path of the data source file on the server.
        /// </summary>
        public string RemoteFile { get; set; }
    }
}
