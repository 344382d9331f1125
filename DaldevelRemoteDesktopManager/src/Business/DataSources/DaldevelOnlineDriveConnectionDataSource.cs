namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// A data source kept in a Daldevel Online Drive store. Its server is not reachable from here, so it keeps its settings
    /// and opening it fails.
    /// </summary>
    public class DaldevelOnlineDriveConnectionDataSource : BaseConnectionDataSource
    {
        public override DataSourceType DataSourceType => DataSourceType.DaldevelOnlineDrive;

        /// <summary>
        /// The path of the data source file in the store.
        /// </summary>
        public string RemoteFile { get; set; }

        public string UserName { get; set; }
    }
}
