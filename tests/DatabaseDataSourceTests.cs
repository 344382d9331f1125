using System.IO;
using System.Linq;
using System.Net.Sockets;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;
using Xunit;
using Xunit.Abstractions;

namespace Tests
{
    /// <summary>
    /// The SQL data sources, opened through ConnectionManager.DataSource: SQLite on a temporary
    /// file, MariaDB on the server .ci/mariadb.sh starts (127.0.0.1:33306 unless the
    /// RDM_TEST_MARIADB_* variables say otherwise).
    /// </summary>
    public class DatabaseDataSourceTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "DatabaseDataSourceTests-" + Guid.NewGuid().ToString("N"));
        private readonly string previousFolder = OptionManager.ConfigurationFolder;
        private readonly ITestOutputHelper output;

        public DatabaseDataSourceTests(ITestOutputHelper output)
        {
            this.output = output;
            _ = Gui.UIService;
            OptionManager.ConfigurationFolder = folder;
            OptionManager.LoadOptions();
            OptionManager.LoadSensitiveOptions();
            if (ServiceContainer.Resolve<IProfileService>() == null)
            {
                ServiceContainer.Register<IProfileService>(new ProfileService());
            }
        }

        public void Dispose()
        {
            DataSourceManager.DataSource = null;
            OptionManager.ConfigurationFolder = previousFolder;
            OptionManager.LoadOptions();
            OptionManager.LoadSensitiveOptions();
            ServiceContainer.Register<IUIService>(Gui.UIService);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SQLiteDataSourceSavesAndReadsBackEntriesAndSettings()
        {
            string file = Path.Combine(folder, "db", "entries.db");
            SavesAndReadsBack(new SQLiteConnectionDataSource { Name = "SQLite", FileName = file }, new SQLiteConnectionDataSource { Name = "Again", FileName = file });

            // A file that is not a database ends in the error path, naming the data source.
            string bad = Path.Combine(folder, "bad.db");
            File.WriteAllText(bad, "this is not a SQLite database, only some text long enough to be read as a header");
            var ui = ScriptedUIService.Install();
            DataSourceManager.DataSource = new SQLiteConnectionDataSource { Name = "Broken", FileName = bad };
            Assert.False(ConnectionManager.IsLogged);
            Assert.Contains(ui.Shown, s => s != null && s.Contains("Broken"));
        }

        [Fact]
        public void MariaDBDataSourceSavesAndReadsBackEntriesAndSettings()
        {
            MariaDBConnectionDataSource first = MariaDB("MariaDB");
            if (!Reachable(first))
            {
                output.WriteLine("SKIPPED: no MariaDB server answers on {0}:{1}; run .ci/mariadb.sh first.", first.Server, first.Port);
                return;
            }

            SavesAndReadsBack(first, MariaDB("Again"));

            // A wrong password ends in the error path, naming the data source.
            var ui = ScriptedUIService.Install();
            MariaDBConnectionDataSource wrong = MariaDB("Wrong password");
            wrong.Password += "-not";
            DataSourceManager.DataSource = wrong;
            Assert.False(ConnectionManager.IsLogged);
            Assert.Contains(ui.Shown, s => s != null && s.Contains("Wrong password"));
        }

        /// <summary>
        /// Adds, changes and deletes entries and saves settings through the first data source,
        /// then switches to the second, on the same database, and reads them back. The database
        /// may hold rows of earlier runs, so entries are matched by ID.
        /// </summary>
        private void SavesAndReadsBack(BaseConnectionDataSource ds, BaseConnectionDataSource again)
        {
            ScriptedUIService.Install();
            OptionManager.OptionSensitive.DataSources = new[] { ds, again };
            DataSourceManager.DataSource = ds;
            Assert.True(ConnectionManager.IsLogged);

            var entry = new Connection { Name = "Server 1", ConnectionType = ConnectionType.RemoteDesktop, Group = @"Prod\Web", Password = "secret" };
            var other = new Connection { Name = "Server 2", ConnectionType = ConnectionType.WebBrowser };
            ConnectionManager.SaveConnection(ds, entry);
            ConnectionManager.SaveConnection(ds, other);
            entry.Name = "Server 1b";
            ConnectionManager.SaveConnection(ds, entry);
            ConnectionManager.DeleteConnection(ds, other);
            DataSourceSettings settings = DataSourceManager.CreateNewDataSourceSettings();
            settings.SystemMessage = "Hello " + Guid.NewGuid();
            DataSourceManager.SaveDataSourceSettings(ds, settings);

            DataSourceManager.DataSource = again;
            Assert.True(again.IsLogged);
            Assert.False(ds.IsLogged);
            Connection read = Assert.Single(ConnectionManager.DataSource.Engine.Connections, c => c.ID == entry.ID);
            Assert.DoesNotContain(again.Engine.Connections, c => c.ID == other.ID);
            Assert.Equal("Server 1b", read.Name);
            Assert.Equal(@"Prod\Web", read.Group);
            Assert.Equal(ConnectionType.RemoteDesktop, read.ConnectionType);
            Assert.Equal("secret", DataSourceManager.ResolvePassword(read.Password));
            Assert.Equal(settings.SystemMessage, ConnectionManager.DataSourceSettings.SystemMessage);
            Assert.Equal(settings.DBID, again.DBID);

            ConnectionManager.DeleteConnection(again, read);
            Assert.DoesNotContain(again.LoadConnections(), c => c.ID == entry.ID);
        }

        internal static MariaDBConnectionDataSource MariaDB(string name)
        {
            return new MariaDBConnectionDataSource
            {
                Name = name,
                Server = Environment.GetEnvironmentVariable("RDM_TEST_MARIADB_SERVER") ?? "127.0.0.1",
                Port = int.Parse(Environment.GetEnvironmentVariable("RDM_TEST_MARIADB_PORT") ?? "33306"),
                Database = Environment.GetEnvironmentVariable("RDM_TEST_MARIADB_DATABASE") ?? "rdm_tests",
                UserName = Environment.GetEnvironmentVariable("RDM_TEST_MARIADB_USER") ?? "rdm_tests",
                Password = Environment.GetEnvironmentVariable("RDM_TEST_MARIADB_PASSWORD") ?? "rdm-tests-password",
            };
        }

        internal static bool Reachable(MariaDBConnectionDataSource ds)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    return client.ConnectAsync(ds.Server, ds.Port).Wait(2000) && client.Connected;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
