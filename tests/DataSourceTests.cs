using System.IO;
using System.Linq;
using System.Windows.Forms;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Data sources: the configured list and lookups, switching the current one (through
    /// ConnectionManager.DataSource), policies, the system message, session state and the XML
    /// file kind. Each test uses a temporary configuration folder.
    /// </summary>
    public class DataSourceTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "DataSourceTests-" + Guid.NewGuid().ToString("N"));
        private readonly string previousFolder = OptionManager.ConfigurationFolder;

        public DataSourceTests()
        {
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

        private XmlConnectionDataSource AddXml(string name, bool isDefault = false)
        {
            var ds = new XmlConnectionDataSource { Name = name, IsDefault = isDefault, FileName = Path.Combine(folder, name + ".xml") };
            OptionManager.OptionSensitive.DataSources = OptionManager.OptionSensitive.DataSources.Concat(new[] { ds }).ToArray();
            return ds;
        }

        [Fact]
        public void XmlDataSourceSavesAndReadsBackEntriesAndSettings()
        {
            ScriptedUIService.Install();
            var ds = AddXml("Local");
            Assert.True(DataSourceManager.SelectDataSource(ds.ID));
            Assert.True(ConnectionManager.IsLogged);
            Assert.True(File.Exists(ds.FileName));

            var entry = new Connection { Name = "Server 1", ConnectionType = ConnectionType.RemoteDesktop, Group = @"Prod\Web", Password = "secret" };
            var other = new Connection { Name = "Server 2", ConnectionType = ConnectionType.WebBrowser };
            ConnectionManager.SaveConnection(ds, entry);
            ConnectionManager.SaveConnection(ds, other);
            entry.Name = "Server 1b";
            ConnectionManager.SaveConnection(ds, entry);
            ConnectionManager.DeleteConnection(ds, other);
            var settings = DataSourceManager.CreateNewDataSourceSettings();
            settings.SystemMessage = "Hello";
            DataSourceManager.SaveDataSourceSettings(ds, settings);

            // A second data source on the same file reads what the first one wrote.
            var reopened = new XmlConnectionDataSource { Name = "Again", FileName = ds.FileName };
            reopened.Logon();
            Connection read = Assert.Single(reopened.LoadConnections());
            Assert.Equal(entry.ID, read.ID);
            Assert.Equal("Server 1b", read.Name);
            Assert.Equal(@"Prod\Web", read.Group);
            Assert.Equal(ConnectionType.RemoteDesktop, read.ConnectionType);
            Assert.Equal("secret", DataSourceManager.ResolvePassword(read.Password));
            Assert.Equal("Hello", reopened.LoadDataSourceSettings().SystemMessage);
            Assert.Equal(settings.DBID, reopened.LoadDataSourceSettings().DBID);
            Assert.Equal(settings.DBID, ConnectionManager.DataSourceSettings.DBID);
            Assert.Equal(settings.DBID.ToUpperInvariant(), settings.DBID);
        }

        [Fact]
        public void DataSourcesAreFoundByIdNameAndDatabaseId()
        {
            Assert.Null(DataSourceManager.GetDefaultDataSource());
            var first = AddXml("First");
            var second = AddXml("Second", true);
            second.DBID = "ABC-DB";

            Assert.Same(second, DataSourceManager.GetDefaultDataSource());
            Assert.Same(first, DataSourceManager.FindDataSource(first.ID));
            Assert.Same(first, DataSourceManager.FindDataSource(first.IDString));
            Assert.Null(DataSourceManager.FindDataSource(first.IDString.ToUpperInvariant()));
            Assert.Same(first, DataSourceManager.FindDataSourceByDataSourceID(first.IDString.ToUpperInvariant()));
            Assert.Same(second, DataSourceManager.FindDataSourceByDBID("abc-db"));
            Assert.Same(first, DataSourceManager.FindDataSourceByDBID(first.IDString));
            Assert.Equal(new[] { second }, DataSourceManager.FindDataSourcesByDBID("ABC-DB"));
            Assert.Empty(DataSourceManager.FindDataSourcesByDBID("none"));
            Assert.Null(DataSourceManager.FindDataSource(Guid.NewGuid()));

            // A Guid that is only a database ID is found only when asked.
            var dbGuid = Guid.NewGuid();
            first.DBID = dbGuid.ToString();
            Assert.Null(DataSourceManager.FindDataSource(dbGuid));
            Assert.Same(first, DataSourceManager.FindDataSource(dbGuid, true));

            // Entries go to the current data source unless private or of the global repository.
            ScriptedUIService.Install();
            DataSourceManager.SelectDataSource(first.ID);
            Assert.Equal(second.IDString, DataSourceManager.FindDataSourceIDByDBID("ABC-DB"));
            Assert.Equal("unknown", DataSourceManager.FindDataSourceIDByDBID("unknown"));
            Assert.Same(first, DataSourceManager.FromConnection(new Connection()));
            Assert.Same(PrivateConnectionManager.PrivateDataSource, DataSourceManager.FromConnection(new Connection { IsPrivate = true }));
        }

        [Fact]
        public void SwitchRunsTheOpenSequenceAndTheChangingEventCanCancelIt()
        {
            ScriptedUIService.Install();
            var a = AddXml("A");
            var b = AddXml("B");
            var changed = new List<BaseConnectionDataSource>();
            EventHandler onChanged = (s, e) => changed.Add((BaseConnectionDataSource)s);
            EventHandler cancel = (s, e) => ((DataSourceChangingEventArgs)e).Cancel = ((DataSourceChangingEventArgs)e).NewDataSource == b;
            DataSourceManager.DataSourceChanged += onChanged;
            DataSourceManager.DataSourceChanging += cancel;
            try
            {
                DataSourceManager.DataSource = a;
                Assert.Same(a, DataSourceManager.DataSource);
                Assert.True(a.IsLogged);

                DataSourceManager.DataSource = b;
                Assert.Same(a, DataSourceManager.DataSource);
                Assert.False(b.IsLogged);
                Assert.Equal(new[] { a }, changed);

                DataSourceManager.DataSourceChanging -= cancel;
                Assert.False(DataSourceManager.SelectDataSource(Guid.NewGuid()));
                Assert.True(DataSourceManager.SelectDataSource(b.ID));
                Assert.Same(b, DataSourceManager.DataSource);
                Assert.False(a.IsLogged);
                Assert.Equal(new[] { a, b }, changed);

                // No licence: the switch leaves the program unregistered.
                Assert.False(RegistrationManager.IsRegistered);
                Assert.False(DataSourceManager.IsEnterpriseDataSource);
            }
            finally
            {
                DataSourceManager.DataSourceChanged -= onChanged;
                DataSourceManager.DataSourceChanging -= cancel;
            }
        }

        [Fact]
        public void DataSourceNeedingAServerEndsInTheErrorPath()
        {
            var ui = ScriptedUIService.Install();
            var maria = new MariaDBConnectionDataSource { Name = "Maria", Server = "db.example" };
            OptionManager.OptionSensitive.DataSources = new BaseConnectionDataSource[] { maria };

            DataSourceManager.DataSource = maria;

            Assert.False(ConnectionManager.IsLogged);
            Assert.False(DataSourceManager.IsReady);
            Assert.Contains(ui.Shown, s => s != null && s.Contains("Maria"));
        }

        [Fact]
        public void PoliciesAndSettingsApplyToTheOptions()
        {
            var ui = ScriptedUIService.Install(DialogResult.Cancel);
            var ds = AddXml("Policies");
            DataSourceManager.DataSource = ds;
            OptionManager.Options.UseDefaultRegistration = true;
            OptionManager.Options.DisableStackTrace = false;
            ds.Password = "saved";

            var settings = new DataSourceSettings { DBID = "DB-1", HideRegistration = true, DisableDataSourcePassword = true, DisableStackTrace = true };
            Assert.True(DataSourceManager.ApplyPolicies(settings));
            Assert.Equal("DB-1", ds.DBID);
            Assert.Equal("DB-1", DataSourceManager.DBID);
            Assert.Null(ds.Password);
            Assert.False(OptionManager.Options.UseDefaultRegistration);

            ds.Engine.DataSourceSettings = settings;
            DataSourceManager.ProcessDataSourceSettingsPolicies(ds.Engine, true);
            Assert.True(OptionManager.Options.DisableStackTrace);

            // A required authenticator that the user declines to configure fails the policies.
            LockManager.GoogleAuthenticatorKey = null;
            Assert.False(DataSourceManager.ApplyPolicies(new DataSourceSettings { ForceApplicationGoogleAuthentification = true }));
            Assert.Empty(LockManager.GoogleAuthenticatorKey);
        }

        [Fact]
        public void SystemMessageIsShownOncePerSessionAndCanBeIgnored()
        {
            var ds = AddXml("Message");
            var ui = ScriptedUIService.Install();
            DataSourceManager.DataSource = ds;
            ConnectionEngine engine = ds.Engine;
            engine.DataSourceSettings.SystemMessage = "Maintenance tonight";
            engine.DataSourceSettings.DBID = "DB-MSG";

            ui.Answers.Enqueue(new SystemMessageResult { DontShowMessageAgain = false });
            DataSourceManager.ProcessDataSourceSystemMessage(engine);
            DataSourceManager.ProcessDataSourceSystemMessage(engine);
            Assert.Single(ui.Shown, s => s != null && s.Contains("Maintenance tonight"));

            // A new session shows it again; this time the user asks not to see it again.
            ds.LastSystemMessage = null;
            ui.Answers.Enqueue(new SystemMessageResult { DontShowMessageAgain = true });
            DataSourceManager.ProcessDataSourceSystemMessage(engine);
            Assert.Equal(2, ui.Shown.Count(s => s != null && s.Contains("Maintenance tonight")));
            Assert.Single(OptionManager.OptionExtension.IgnoredSystemMessageList, i => i.DBID == "DB-MSG");

            ds.LastSystemMessage = null;
            DataSourceManager.ProcessDataSourceSystemMessage(engine);
            Assert.Equal(2, ui.Shown.Count(s => s != null && s.Contains("Maintenance tonight")));

            // An empty message clears the ignore entry.
            engine.DataSourceSettings.SystemMessage = null;
            DataSourceManager.ProcessDataSourceSystemMessage(engine);
            Assert.DoesNotContain(OptionManager.OptionExtension.IgnoredSystemMessageList, i => i.DBID == "DB-MSG");
        }

        [Fact]
        public void SessionStateIsKeptOncePerDataSource()
        {
            ScriptedUIService.Install();
            var ds = AddXml("State");
            DataSourceManager.DataSource = ds;

            DataSourceSessionState state = DataSourceManager.CurrentSessionState;
            Assert.Same(state, DataSourceManager.CurrentSessionState);

            DataSourceManager.AddSessionState(new DataSourceSessionState(ds.IDString) { Password = "typed" });
            Assert.Same(state, DataSourceManager.CurrentSessionState);
            Assert.Equal("typed", state.Password);

            DataSourceManager.RemoveSessionState(ds.IDString);
            Assert.NotSame(state, DataSourceManager.CurrentSessionState);
        }
    }
}
