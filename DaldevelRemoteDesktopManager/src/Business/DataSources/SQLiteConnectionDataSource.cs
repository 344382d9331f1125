using System.Data.Common;
using Mono.Data.Sqlite;

namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// A data source kept in a SQLite database file; a missing file is created, with its folder.
    /// </summary>
    public class SQLiteConnectionDataSource : BaseDatabaseConnectionDataSource
    {
        public override DataSourceType DataSourceType => DataSourceType.SQLite;

        public string FileName { get; set; }

        public override void Logon()
        {
            if (string.IsNullOrEmpty(FileName))
            {
                throw new InvalidOperationException(string.Format("The data source \"{0}\" has no file name.", Name));
            }

            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FileName)));
            base.Logon();
        }

        protected override DbConnection CreateDbConnection()
        {
            return new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = FileName, Version = 3 }.ConnectionString);
        }
    }
}
