namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// A data source kept in a SQLite database file.
    /// </summary>
    public class SQLiteConnectionDataSource : BaseConnectionDataSource
    {
        public override DataSourceType DataSourceType => DataSourceType.SQLite;

        public string FileName { get; set; }
    }
}
