namespace Daldevel.RemoteDesktopManager.Business.DataSource
{
    /// <summary>
    /// One "session closed" log record: the session's log ID, where the entry is kept, the entry,
    /// the closing comment and ticket, how long it was open and how its program ended.
    /// </summary>
    public class LogConnectionClosedInfo
    {
        public LogConnectionClosedInfo(string logID, string dataSourceID, string repositoryID, Connection connection, string comment, bool hasSessionRecording, TimeSpan activeTime, int? exitCode)
        {
            LogID = logID;
            DataSourceID = dataSourceID;
            RepositoryID = repositoryID;
            Connection = connection;
            Comment = comment;
            HasSessionRecording = hasSessionRecording;
            ActiveTime = activeTime;
            ExitCode = exitCode;
        }

        public string LogID { get; }

        public string DataSourceID { get; }

        public string RepositoryID { get; }

        public Connection Connection { get; }

        public string Comment { get; }

        public bool HasSessionRecording { get; }

        public TimeSpan ActiveTime { get; }

        public int? ExitCode { get; }

        public string TicketNumber { get; set; }
    }
}
