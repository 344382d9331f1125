using System.ComponentModel;
using System.Data.Common;
using MySqlConnector;

namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// A data source kept in a MySQL database, reached with the user name and the data source's
    /// saved password.
    /// </summary>
    public class MySQLConnectionDataSource : BaseDatabaseConnectionDataSource
    {
        public override DataSourceType DataSourceType => DataSourceType.MySQL;

        public override bool IsEnterpriseDataSource => true;

        public string Server { get; set; }

        public string Database { get; set; }

        /// <summary>
        /// The server's TCP port.
        /// </summary>
        [DefaultValue(3306)]
        public int Port { get; set; } = 3306;

        public string UserName { get; set; }

        protected override DbConnection CreateDbConnection()
        {
            return CreateConnection(Server, Port, Database, UserName, Password);
        }

        /// <summary>
        /// A closed connection to a MySQL or MariaDB server (MariaDB speaks the same protocol).
        /// </summary>
        internal static MySqlConnection CreateConnection(string server, int port, string database, string userName, string password)
        {
            var builder = new MySqlConnectionStringBuilder
            {
                Server = server,
                Port = (uint)port,
                Database = database,
                UserID = userName,
                Password = password,
            };
            return new MySqlConnection(builder.ConnectionString);
        }
    }
}
