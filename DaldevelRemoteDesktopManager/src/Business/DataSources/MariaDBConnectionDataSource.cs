using System.ComponentModel;
using System.Data.Common;

namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// A data source kept in a MariaDB database, reached with the user name and the data source's
    /// saved password.
    /// </summary>
    public class MariaDBConnectionDataSource : BaseDatabaseConnectionDataSource
    {
        public override DataSourceType DataSourceType => DataSourceType.MariaDB;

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
            return MySQLConnectionDataSource.CreateConnection(Server, Port, Database, UserName, Password);
        }
    }
}
