namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// A data source kept in an Amazon S3 bucket. Its server is not reachable from here, so it keeps its settings
    /// and opening it fails.
    /// </summary>
    public class S3ConnectionDataSource : BaseConnectionDataSource
    {
        public override DataSourceType DataSourceType => DataSourceType.S3;

        public string BucketName { get; set; }

        public string Region { get; set; }

        public string AccessKey { get; set; }

        /// <summary>
        /// The key of the data source file in the bucket.
        /// </summary>
        public string RemoteFile { get; set; }
    }
}
