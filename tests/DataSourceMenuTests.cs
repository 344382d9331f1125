using System.Windows.Forms;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The File menu's data source, search and private vault items, clicked in a main window
    /// over a temporary XML data source, with the scripted UI answering.
    /// </summary>
    public class DataSourceMenuTests : DataSourceTestBase
    {
        private readonly MainWindow window;

        public DataSourceMenuTests() : base(new XmlConnectionDataSource())
        {
            window = Gui.Run(() => new MainWindow("Tests"));
        }

        public override void Dispose()
        {
            Gui.Run(() => window.Destroy());
            base.Dispose();
            OptionManager.LoadSensitiveOptions();
        }

        private ScriptedUIService Install(params object[] answers)
        {
            var ui = ScriptedUIService.Install(answers);
            ui.FrmMain = window;
            return ui;
        }

        // On the GTK thread (inside Gui.WaitFor).
        private string[] Rows()
        {
            var rows = new List<string>();
            window.TreeStore.Foreach((model, path, iter) =>
            {
                rows.Add((string)model.GetValue(iter, 0));
                return false;
            });
            return rows.ToArray();
        }

        private static Connection Entry(string name, string user, string keywords)
        {
            var entry = new Connection { Name = name, ConnectionType = ConnectionType.RemoteDesktop };
            entry.Credentials.UserName = user;
            entry.MetaInformation.Keywords = keywords;
            return entry;
        }

        [Fact]
        public void RefusedDataSourceShowsAndOpensNoEntries()
        {
            var guarded = new XmlConnectionDataSource { Name = "Guarded", FileName = Path.Combine(folder, "Guarded.xml") };
            guarded.Logon();
            guarded.SaveConnection(Entry("secret", "root", null));
            guarded.SaveDataSourceSettings(new DataSourceSettings { ForceApplicationGoogleAuthentification = true });
            guarded.Logoff(true, false);
            LockManager.GoogleAuthenticatorKey = null;

            // The user agrees to set up the authenticator, then types a wrong code.
            var ui = Install(guarded, DialogResult.Yes, false);
            Gui.ClickMenu(window, "File", "Data source");

            Assert.Same(guarded, ConnectionManager.DataSource);
            Assert.False(guarded.IsLogged);
            Assert.Empty(EngineCurrencyManager.CurrentUIEngine.Connections);
            Assert.True(Gui.WaitFor(() => Rows().Length == 0));
            Assert.Null(Gui.Run(() => window.SelectedConnection));

            // Nor is its private vault shown.
            Gui.ClickMenu(window, "File", "Private vault");
            Assert.Contains("ShowWarningMessage:The current data source has no private vault.", ui.Calls);
        }

        [Fact]
        public void SearchByAnotherFieldIsSavedExportedAndImported()
        {
            var engine = EngineCurrencyManager.DataSourceEngine;
            engine.Save(Entry("web01", "admin", "prod linux"));
            engine.Save(Entry("web02", "guest", "test"));
            engine.Save(Entry("db01", "Admin", "prod"));

            // User name (the fourth field) holding "admin".
            var ui = Install(Tuple.Create(DialogResult.OK, 3), "admin");
            Gui.ClickMenu(window, "File", "Search");
            Assert.True(Gui.WaitFor(() => Rows().OrderBy(r => r).SequenceEqual(new[] { "db01", "web01" })));

            ui = Install("Admins");
            Gui.ClickMenu(window, "File", "Save search");
            var saved = Assert.Single(OptionManager.Options.SavedSearchItemParameters);
            Assert.Equal("Admins", saved.Name);
            Assert.Equal("User name contains \"admin\"", saved.Description);

            // The saved search is offered after the fields, and runs as saved.
            ui = Install(Tuple.Create(DialogResult.OK, 4), "linux");
            Gui.ClickMenu(window, "File", "Search");
            Assert.True(Gui.WaitFor(() => Rows().SequenceEqual(new[] { "web01" })));
            Install(Tuple.Create(DialogResult.OK, AdvancedSearchManager.Descriptors.Length));
            Gui.ClickMenu(window, "File", "Search");
            Assert.True(Gui.WaitFor(() => Rows().Length == 2));

            // Exported to the file chosen, then read back by Import searches.
            string file = Path.Combine(folder, "searches.xml");
            Gui.Run(() => Gtk.Application.Invoke((s, e) => window.FileMenu.Children.OfType<Gtk.MenuItem>().First(i => i.Label == "E_xport searches").Activate()));
            Assert.True(Gui.WaitFor(() => Gtk.Window.ListToplevels().OfType<Gtk.FileChooserDialog>().Any(d => d.Visible)));
            Gui.Run(() =>
            {
                var chooser = Gtk.Window.ListToplevels().OfType<Gtk.FileChooserDialog>().First(d => d.Visible);
                chooser.SetCurrentFolder(folder);
                chooser.CurrentName = "searches.xml";
                chooser.Respond(Gtk.ResponseType.Accept);
            });
            Assert.True(Gui.WaitFor(() => File.Exists(file)));
            OptionManager.Options.SavedSearchItemParameters.Clear();
            Install(file);
            Gui.ClickMenu(window, "File", "Import searches");
            Assert.Equal("Admins", Assert.Single(OptionManager.Options.SavedSearchItemParameters).Name);
        }

        [Fact]
        public void PrivateVaultIsShownTakesNewEntriesAndIsLeft()
        {
            var ui = Install();
            EngineCurrencyManager.DataSourceEngine.Save(Entry("shared", "admin", null));
            Gui.Run(window.RefreshDataSources);
            Assert.True(Gui.WaitFor(() => Rows().SequenceEqual(new[] { "shared" })));

            Gui.ClickMenu(window, "File", "Private vault");
            Assert.True(Gui.WaitFor(() => Rows().Length == 0));
            Assert.EndsWith("Private vault", Gui.Run(() => window.Title));

            // An entry made while the vault is shown is saved into its file.
            var mine = ConnectionManager.CreateConnectionInstance(ConnectionType.Credential, true, true);
            mine.Name = "mine";
            ActionService.AddConnection(mine, true, false);
            Assert.True(Gui.WaitFor(() => Rows().SequenceEqual(new[] { "mine" })));
            Assert.Contains("mine", File.ReadAllText(PrivateConnectionManager.PrivateDataSource.Engine.DataSource is XmlConnectionDataSource vault ? vault.FileName : null));
            Assert.DoesNotContain(EngineCurrencyManager.DataSourceEngine.Connections, c => c.Name == "mine");

            Gui.ClickMenu(window, "File", "Private vault");
            Assert.True(Gui.WaitFor(() => Rows().SequenceEqual(new[] { "shared" })));
            Assert.Empty(ui.Calls.Where(c => c.StartsWith("ShowWarningMessage")));
        }
    }
}
