namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// One log message about an entry, with where the entry is kept.
    /// </summary>
    public class LogConnectionInformationInfo
    {
        public LogConnectionInformationInfo(Connection connection, string dataSourceID, string repositoryID, string message)
        {
            Connection = connection;
            DataSourceID = dataSourceID;
            RepositoryID = repositoryID;
            Message = message;
        }

        public Connection Connection { get; }

        public string DataSourceID { get; }

        public string RepositoryID { get; }

        public string Message { get; }
    }
}
