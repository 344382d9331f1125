using Daldevel.RemoteDesktopManager.Business.DataSources;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The kinds of data source a user can add, each as a prototype data source.
    /// </summary>
    public static class DataSourceTypeManager
    {
        private static readonly List<BaseConnectionDataSource> dataSourceTypes = new List<BaseConnectionDataSource>
        {
            new XmlConnectionDataSource(),
            new SQLiteConnectionDataSource(),
            new MariaDBConnectionDataSource(),
            new MySQLConnectionDataSource(),
            new SQLServerConnectionDataSource(),
            new FtpConnectionDataSource(),
            new SFTPConnectionDataSource(),
            new WebDavConnectionDataSource(),
            new WebConnectionDataSource(),
            new S3ConnectionDataSource(),
            new DropBoxConnectionDataSource(),
            new GoogleDriveConnectionDataSource(),
            new DaldevelOnlineDriveConnectionDataSource(),
            new RDMOConnectionDataSource(),
            new RDMSConnectionDataSource(),
        };

        public static BaseConnectionDataSource[] DataSourceTypes
        {
            get
            {
                lock (dataSourceTypes)
                {
                    return dataSourceTypes.ToArray();
                }
            }
        }

        /// <summary>
        /// Adds a kind; a kind already registered (same type) is not added twice.
        /// </summary>
        public static void RegisterDataSource(BaseConnectionDataSource dataSource)
        {
            lock (dataSourceTypes)
            {
                if (dataSourceTypes.All(d => d.GetType() != dataSource.GetType()))
                {
                    dataSourceTypes.Add(dataSource);
                }
            }
        }
    }
}
