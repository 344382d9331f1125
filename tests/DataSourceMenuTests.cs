using System.Windows.Forms;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;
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

        /// <summary>
        /// Waits for the real dialog holding a widget of type T, lets fill set it up as a user
        /// would, then presses OK.
        /// </summary>
        private static void AnswerDialog<T>(System.Action<T> fill) where T : Gtk.Widget
        {
            T widget = null;
            Assert.True(Gui.WaitFor(() => (widget = Gtk.Window.ListToplevels().OfType<Gtk.Dialog>().Where(d => d.Visible)
                .SelectMany(d => d.ContentArea.Children.Concat(d.ContentArea.Children.OfType<Gtk.ScrolledWindow>().Select(w => w.Child))).OfType<T>().FirstOrDefault()) != null));
            Gui.Run(() =>
            {
                fill(widget);
                ((Gtk.Dialog)widget.Toplevel).Respond(Gtk.ResponseType.Ok);
            });
        }

        [Fact]
        public void NewDataSourcesAreKeptInTheOptionsAndOpened()
        {
            ServiceContainer.Register<IUIService>(Gui.UIService);
            var maria = DatabaseDataSourceTests.MariaDB("Maria");
            var made = new List<(DataSourceType Kind, string Setting)>
            {
                (DataSourceType.Xml, Path.Combine(folder, "made.xml")),
                (DataSourceType.SQLite, Path.Combine(folder, "made.db")),
            };
            if (DatabaseDataSourceTests.Reachable(maria))
            {
                made.Add((DataSourceType.MariaDB, maria.Database));
            }

            var kinds = ServiceContainer.Resolve<IDataSourceTypeService>().DataSourceTypes.Select(k => k.DataSourceType).ToList();
            foreach (var (kind, setting) in made)
            {
                var values = new Dictionary<string, string> { ["Name"] = "Made " + kind, ["FileName"] = setting, ["Server"] = maria.Server, ["Port"] = maria.Port.ToString(), ["Database"] = maria.Database, ["UserName"] = maria.UserName, ["Password"] = maria.Password };
                Gui.ClickMenuLater(window, "File", "New data source");
                AnswerDialog<Gtk.ComboBoxText>(list => list.Active = kinds.IndexOf(kind));
                AnswerDialog<Gtk.TreeView>(view => view.Model.Foreach((model, path, iter) =>
                {
                    if (path.Depth == 1 && values.TryGetValue((string)model.GetValue(iter, 0), out var value))
                    {
                        model.SetValue(iter, 1, value);
                    }

                    return false;
                }));
                Assert.True(Gui.WaitFor(() =>
                {
                    // The shared test database may carry a system message: it is read and closed.
                    foreach (var message in Gtk.Window.ListToplevels().OfType<Gtk.MessageDialog>().Where(d => d.Visible))
                    {
                        message.Respond(Gtk.ResponseType.Ok);
                    }

                    return window.Title.EndsWith("Made " + kind) && ConnectionManager.IsLogged;
                }));
                Assert.Equal(kind, ConnectionManager.DataSource.DataSourceType);
            }

            // Read back after a restart of the options, and opened again.
            var ids = DataSourceManager.DataSources.Skip(DataSourceManager.DataSources.Length - made.Count).Select(d => d.ID).ToArray();
            Gui.Run(() => DataSourceManager.DataSource = null);
            OptionManager.LoadSensitiveOptions();
            var read = ids.Select(id => DataSourceManager.DataSources.Single(d => d.ID == id)).ToArray();
            Assert.Equal(made.Select(m => m.Kind), read.Select(d => d.DataSourceType));
            Assert.Equal(Path.Combine(folder, "made.xml"), ((XmlConnectionDataSource)read[0]).FileName);
            Assert.Equal(Path.Combine(folder, "made.db"), ((SQLiteConnectionDataSource)read[1]).FileName);
            if (read.Length > 2)
            {
                var readMaria = (MariaDBConnectionDataSource)read[2];
                Assert.Equal((maria.Server, maria.Port, maria.UserName, maria.Password), (readMaria.Server, readMaria.Port, readMaria.UserName, readMaria.Password));
            }

            // In each, an SSH entry added from the Entry menu is there when it is opened again.
            foreach (var dataSource in read)
            {
                Install();
                Gui.Run(() => DataSourceManager.DataSource = dataSource);
                Assert.True(ConnectionManager.IsLogged);
                string name = "ssh " + Guid.NewGuid().ToString("N");
                Install("Session: SSH Shell", (Func<ConnectionEditorParameters, object>)(parameters =>
                {
                    parameters.Connection.Name = name;
                    parameters.Connection.Host = "ssh.local";
                    parameters.Connection.Credentials.Password = "pw";
                    return new ConnectionEditorResult { Edited = true };
                }));
                Gui.ClickMenu(window, "Entry", "Add entry");
                Gui.Run(() =>
                {
                    DataSourceManager.DataSource = null;
                    DataSourceManager.DataSource = dataSource;
                });
                var back = EngineCurrencyManager.DataSourceEngine.Connections.Single(c => c.Name == name);
                Assert.Equal((ConnectionType.SSHShell, "ssh.local", "pw"), (back.ConnectionType, back.Host, back.Credentials.Password));
            }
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

            // User name holding "admin".
            Install("User name", "admin");
            Gui.ClickMenu(window, "File", "Search");
            Assert.True(Gui.WaitFor(() => Rows().OrderBy(r => r).SequenceEqual(new[] { "db01", "web01" })));

            Install("Admins");
            Gui.ClickMenu(window, "File", "Save search");
            var saved = Assert.Single(OptionManager.Options.SavedSearchItemParameters);
            Assert.Equal("Admins", saved.Name);
            Assert.Equal("User name contains \"admin\"", saved.Description);

            // Another field, then the saved search (offered after the fields), run as saved.
            Install("Keywords", "linux");
            Gui.ClickMenu(window, "File", "Search");
            Assert.True(Gui.WaitFor(() => Rows().SequenceEqual(new[] { "web01" })));
            Install("Saved: Admins");
            Gui.ClickMenu(window, "File", "Search");
            Assert.True(Gui.WaitFor(() => Rows().Length == 2));

            // Exported to the file chosen, then read back by Import searches.
            string file = Path.Combine(folder, "searches.xml");
            Gui.ClickMenuLater(window, "File", "Export searches");
            Gtk.FileChooserDialog chooser = null;
            Assert.True(Gui.WaitFor(() => (chooser = Gtk.Window.ListToplevels().OfType<Gtk.FileChooserDialog>().FirstOrDefault(d => d.Visible)) != null));
            Gui.Run(() => chooser.SetCurrentFolder(folder));
            Assert.True(Gui.WaitFor(() => chooser.CurrentFolder == folder));
            Gui.Run(() =>
            {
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

            // An entry added while the vault is shown is saved into its file.
            Install(0, (Func<ConnectionEditorParameters, object>)(p =>
            {
                p.Connection.Name = "mine";
                return new ConnectionEditorResult { Edited = true };
            }));
            Gui.ClickMenu(window, "Entry", "Add entry");
            Assert.True(Gui.WaitFor(() => Rows().SequenceEqual(new[] { "mine" })));
            Assert.Contains("mine", File.ReadAllText(PrivateConnectionManager.PrivateDataSource.Engine.DataSource is XmlConnectionDataSource vault ? vault.FileName : null));
            Assert.DoesNotContain(EngineCurrencyManager.DataSourceEngine.Connections, c => c.Name == "mine");

            Gui.ClickMenu(window, "File", "Private vault");
            Assert.True(Gui.WaitFor(() => Rows().SequenceEqual(new[] { "shared" })));
            Assert.Empty(ui.Calls.Where(c => c.StartsWith("ShowWarningMessage")));
        }
    }
}
