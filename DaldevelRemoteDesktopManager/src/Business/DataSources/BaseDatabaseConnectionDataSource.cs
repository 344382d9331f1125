using System.Data.Common;
using System.Xml;
using System.Xml.Serialization;

namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// A data source kept in an SQL database (SQLite, MariaDB, MySQL): one table of entries, each
    /// row holding the entry's XML as the XML file kind writes it, and one row of data-source
    /// settings. The tables are created when missing; each call opens its own connection.
    /// </summary>
    public abstract class BaseDatabaseConnectionDataSource : BaseConnectionDataSource
    {
        private static readonly XmlSerializer ConnectionSerializer = new XmlSerializer(typeof(Connection));
        private static readonly XmlSerializer SettingsSerializer = new XmlSerializer(typeof(DataSourceSettings));

        // Plain SQL that SQLite and MariaDB/MySQL both take.
        private const string CreateConnectionsTable =
            "CREATE TABLE IF NOT EXISTS Connections (ID VARCHAR(36) NOT NULL PRIMARY KEY, Name TEXT, ConnectionType INT NOT NULL, `Group` TEXT, Data LONGTEXT NOT NULL)";

        private const string CreateSettingsTable =
            "CREATE TABLE IF NOT EXISTS DataSourceSettings (ID INT NOT NULL PRIMARY KEY, Data LONGTEXT NOT NULL)";

        /// <summary>
        /// The single row of the settings table.
        /// </summary>
        private const int SettingsRowID = 1;

        /// <summary>
        /// A new, closed connection to the database.
        /// </summary>
        protected abstract DbConnection CreateDbConnection();

        /// <summary>
        /// Connects and creates the tables when missing; a database that cannot be reached throws,
        /// naming the data source.
        /// </summary>
        public override void Logon()
        {
            try
            {
                using (DbConnection db = Open())
                {
                    Execute(db, CreateConnectionsTable);
                    Execute(db, CreateSettingsTable);
                }
            }
            catch (DbException ex)
            {
                throw new InvalidOperationException(string.Format("The data source \"{0}\" ({1}) could not be opened: {2}", Name, DataSourceType, ex.Message), ex);
            }

            IsLogged = true;
        }

        public override Connection[] LoadConnections()
        {
            var result = new List<Connection>();
            using (DbConnection db = Open())
            using (DbCommand command = Command(db, "SELECT Data FROM Connections"))
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    result.Add((Connection)Deserialize(ConnectionSerializer, reader.GetString(0)));
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Adds the entry, or replaces the row of the same ID.
        /// </summary>
        public override void SaveConnection(Connection connection)
        {
            using (DbConnection db = Open())
            {
                Execute(db, "REPLACE INTO Connections (ID, Name, ConnectionType, `Group`, Data) VALUES (@ID, @Name, @ConnectionType, @Group, @Data)",
                    ("@ID", connection.ID.ToString()),
                    ("@Name", connection.Name),
                    ("@ConnectionType", (int)connection.ConnectionType),
                    ("@Group", connection.Group),
                    ("@Data", Serialize(ConnectionSerializer, connection)));
            }
        }

        public override void DeleteConnection(Connection connection)
        {
            using (DbConnection db = Open())
            {
                Execute(db, "DELETE FROM Connections WHERE ID = @ID", ("@ID", connection.ID.ToString()));
            }
        }

        public override DataSourceSettings LoadDataSourceSettings()
        {
            using (DbConnection db = Open())
            using (DbCommand command = Command(db, "SELECT Data FROM DataSourceSettings WHERE ID = @ID", ("@ID", SettingsRowID)))
            {
                var xml = command.ExecuteScalar() as string;
                return xml == null ? null : (DataSourceSettings)Deserialize(SettingsSerializer, xml);
            }
        }

        public override void SaveDataSourceSettings(DataSourceSettings settings)
        {
            using (DbConnection db = Open())
            {
                Execute(db, "REPLACE INTO DataSourceSettings (ID, Data) VALUES (@ID, @Data)",
                    ("@ID", SettingsRowID),
                    ("@Data", Serialize(SettingsSerializer, settings)));
            }
        }

        private DbConnection Open()
        {
            DbConnection db = CreateDbConnection();
            try
            {
                db.Open();
                return db;
            }
            catch
            {
                db.Dispose();
                throw;
            }
        }

        private static DbCommand Command(DbConnection db, string sql, params (string Name, object Value)[] parameters)
        {
            DbCommand command = db.CreateCommand();
            command.CommandText = sql;
            foreach (var (name, value) in parameters)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = name;
                parameter.Value = value ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }

            return command;
        }

        private static void Execute(DbConnection db, string sql, params (string Name, object Value)[] parameters)
        {
            using (DbCommand command = Command(db, sql, parameters))
            {
                command.ExecuteNonQuery();
            }
        }

        private static string Serialize(XmlSerializer serializer, object value)
        {
            using (var text = new StringWriter())
            {
                using (var writer = XmlWriter.Create(text, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true }))
                {
                    serializer.Serialize(writer, value);
                }

                return text.ToString();
            }
        }

        private static object Deserialize(XmlSerializer serializer, string xml)
        {
            using (var reader = new StringReader(xml))
            {
                return serializer.Deserialize(reader);
            }
        }
    }
}
