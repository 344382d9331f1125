using System.Windows.Forms;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.RemoteDesktopManager.Services;
using Daldevel.RemoteDesktopManager.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The entry editor (the settings dialog over an entry) and the Entry menu's jobs on entries, templates and the
    /// personal credential files, over an XML data source in a temporary folder.
    /// </summary>
    public class EntryEditorTests : DataSourceTestBase
    {
        private MainWindow window;

        public EntryEditorTests() : base(new EnterpriseXmlDataSource())
        {
        }

        public override void Dispose()
        {
            if (window != null)
            {
                Gui.Run(window.Destroy);
            }

            base.Dispose();
        }

        [Fact]
        public void EditorDialogSetsNestedSettingsAndRefusesAnEmptyNameOrAMissingMandatoryValue()
        {
            ServiceContainer.Register<IUIService>(Gui.UIService);
            var entry = new Connection { Name = "web", ConnectionType = ConnectionType.SSHShell };
            dataSource.Engine.Save(entry);
            dataSource.Engine.DataSourceSettings.MandatoryProperties = new[] { new MandatoryPropertyEntity { Property = MandatoryProperty.Host } };

            // Cancel keeps the entry as it was.
            var cancelled = StartOnGtk(() => ActionService.EditConnection(entry, null));
            Edit("Edit entry", ("Host", "changed"));
            Gui.Run(() => Dialog("Edit entry").Respond(Gtk.ResponseType.Cancel));
            Assert.False(cancelled.Result);
            Assert.Null(entry.Host);

            var edited = StartOnGtk(() => ActionService.EditConnection(entry, null));
            Edit("Edit entry", ("Name", ""), ("Credentials/UserName", "admin"), ("Credentials/Password", "s3cret"), ("VPN/Application", "WireGuard"));
            Assert.Equal(string.Format(MsgResources.TheXIsMandatory, "name"), Refusal("Edit entry"));
            Edit("Edit entry", ("Name", "web1"));
            Assert.Equal(string.Format(MsgResources.TheXIsMandatory, LocalizationManager.GetEnumText(MandatoryProperty.Host).ToLower()), Refusal("Edit entry"));
            Assert.Equal("web", Gui.Run(() => entry.Name));
            Assert.Equal(new string('•', 8), Shown("Edit entry", "Credentials/Password"));
            Edit("Edit entry", ("Host", "srv1.local"), ("HostPort", "2222"));
            Gui.Run(() => Dialog("Edit entry").Respond(Gtk.ResponseType.Ok));
            Assert.True(edited.Result);

            var reread = new XmlConnectionDataSource { FileName = dataSource.FileName }.LoadConnections().Single(c => c.ID == entry.ID);
            Assert.Equal(("web1", "srv1.local", 2222, "admin", "s3cret", VPNApplication.WireGuard), (reread.Name, reread.Host, reread.HostPort, reread.Credentials.UserName, reread.Credentials.Password, reread.VPN.Application));
        }

        [Fact]
        public void EntriesOfRdpSshAndCredentialKindsAreAddedEditedAndDeletedFromTheEntryMenu()
        {
            dataSource.Engine.Save(new Connection { Name = "old", Group = "Servers" });
            OpenWindow();
            var ui = ScriptedUIService.Install(
                "Session: Microsoft Remote Desktop (RDP)", Typed("rdp", "rdp.local", "ann", "pw1", e => e.VPN.Application = VPNApplication.OpenVPN),
                "Session: SSH Shell", Typed("ssh", "ssh.local", "bob", "pw2", e => e.Events.BeforeConnection.CommandLine = "echo hi"),
                "Credential: Username / Password", Typed("cred", null, "carl", "pw3", e => e.Credentials.Domain = "corp"));
            foreach (var name in new[] { "rdp", "ssh", "cred" })
            {
                Select("Servers");
                Gui.ClickMenu(window, "Entry", "Add entry");
                Assert.True(Gui.WaitFor(() => RowOf(name) != null));
            }

            var added = Reread().Where(c => c.Name != "old").OrderBy(c => c.Name).ToArray();
            Assert.Equal(new[] { "cred", "rdp", "ssh" }, added.Select(c => c.Name));
            Assert.All(added, c => Assert.Equal("Servers", c.Group));
            Assert.Equal((ConnectionType.Credential, CredentialResolverConnectionType.Daldevel, "carl", "pw3", "corp"), (added[0].ConnectionType, added[0].Credentials.CredentialType, added[0].Credentials.UserName, added[0].Credentials.Password, added[0].Credentials.Domain));
            Assert.Equal((ConnectionType.RemoteDesktop, "rdp.local", "ann", VPNApplication.OpenVPN), (added[1].ConnectionType, added[1].Host, added[1].Credentials.UserName, added[1].VPN.Application));
            Assert.Equal((ConnectionType.SSHShell, "ssh.local", "pw2", "echo hi"), (added[2].ConnectionType, added[2].Host, added[2].Credentials.Password, added[2].Events.BeforeConnection.CommandLine));

            Select("ssh");
            ui.Answers.Enqueue(Typed("ssh", "ssh2.local", "bob", "pw2", e => { }));
            Gui.ClickMenu(window, "Entry", "Edit entry");
            Assert.Equal("ssh2.local", Reread().Single(c => c.Name == "ssh").Host);

            Select("rdp");
            ui.Answers.Enqueue(false);
            Gui.ClickMenu(window, "Entry", "Delete entry");
            Assert.Contains(Reread(), c => c.Name == "rdp");
            ui.Answers.Enqueue(true);
            Gui.ClickMenu(window, "Entry", "Delete entry");
            Assert.DoesNotContain(Reread(), c => c.Name == "rdp");
            Assert.True(Gui.WaitFor(() => RowOf("rdp") == null));
        }

        [Fact]
        public void NewEntryFromTemplateTwiceGivesTwoEntriesWithTheirOwnIDs()
        {
            var template = new Connection { Name = "box", TemplateName = "Box", ConnectionType = ConnectionType.SSHShell, Host = "box.local", LocalTemplate = true };
            TemplateManager.SaveTemplate(template);
            OpenWindow();
            var chosen = new SelectTemplateResult { Result = DialogResult.OK, TemplateId = template.ID.ToString() };
            var noTemplate = new SelectTemplateResult { Result = DialogResult.No };
            var ok = new ConnectionEditorResult { Edited = true };
            ScriptedUIService.Install(chosen, ok, chosen, ok, noTemplate, Typed("plain", "plain.local", null, null, e => { }));
            for (int i = 0; i < 3; i++)
            {
                Gui.ClickMenu(window, "Entry", "New entry from template");
            }

            var made = Reread().Where(c => c.Host == "box.local").ToArray();
            Assert.Equal(2, made.Length);
            Assert.Equal(3, made.Select(c => c.ID).Append(template.ID).Distinct().Count());
            Assert.All(made, c => Assert.Equal((template.ID.ToString(), false), (c.TemplateSourceID, c.LocalTemplate)));
            Assert.Equal(template.ID, TemplateManager.FindTemplate(template.ID.ToString()).ID);
            Assert.Contains(Reread(), c => c.Name == "plain");
        }

        [Fact]
        public void SaveAsTemplateAsksWhetherTheTemplateIsShared()
        {
            dataSource.Engine.Save(new Connection { Name = "srv", ConnectionType = ConnectionType.SSHShell, Host = "srv.local" });
            OpenWindow();
            Select("srv");
            var ui = ScriptedUIService.Install("Shared one", DialogResult.Yes, "Local one", DialogResult.No);
            Assert.True(TemplateManager.IsSharedTemplateSupported);
            Gui.ClickMenu(window, "Entry", "Save as template");
            Gui.ClickMenu(window, "Entry", "Save as template");

            Assert.Equal(2, ui.Shown.Count(s => s == nameof(IUIService.ShowYesNoCancelMessage)));
            Assert.True(TemplateManager.FindTemplateByName("Shared one").SharedTemplate);
            Assert.Contains(OptionManager.Options.Templates, t => t.TemplateName == "Local one" && t.LocalTemplate);
            Assert.DoesNotContain(OptionManager.Options.Templates, t => t.TemplateName == "Shared one");
        }

        [Fact]
        public void DefaultTemplateOfACredentialEntryIsItsCredentialKinds()
        {
            var credential = new Connection { Name = "cred", ConnectionType = ConnectionType.Credential };
            credential.Credentials.CredentialType = CredentialResolverConnectionType.Daldevel;
            dataSource.Engine.Save(credential);
            OpenWindow();
            Select("cred");
            string typeId = CredentialTypeManager.GetTypeID(CredentialResolverConnectionType.Daldevel, null);
            ScriptedUIService.Install(Typed(null, null, "shared-user", null, e => { }));
            try
            {
                Gui.ClickMenu(window, "Entry", "Edit default template of its type");
                Assert.Equal("shared-user", TemplateManager.CreateDefaultTypeTemplate(typeId, null, true, null).Credentials.UserName);
            }
            finally
            {
                TemplateManager.ResetDefaultTypeTemplate(typeId);
            }
        }

        [Fact]
        public void PersonalCredentialFilesAreWrittenFromTheEntryMenuAndReadBack()
        {
            // A new user's local XML data source, which is not an enterprise one.
            DataSourceManager.DataSource = new XmlConnectionDataSource { Name = "Local", FileName = dataSource.FileName };
            OpenWindow();
            string[] items = { "My personal credentials", "My privileged account", "My private key" };
            ScriptedUIService.Install(Typed(null, null, "alice", "pa", e => { }), Typed(null, null, "root", "pr", e => { }), Typed(null, null, "keyuser", null, e => { }));
            foreach (var item in items)
            {
                Gui.ClickMenu(window, "Entry", item);
            }

            // Opened again, each editor shows what was saved.
            var shown = new List<string>();
            Func<ConnectionEditorParameters, object> look = parameters =>
            {
                shown.Add(parameters.Connection.Credentials.UserName + ":" + parameters.Connection.Credentials.Password);
                return new ConnectionEditorResult();
            };
            ScriptedUIService.Install(look, look, look);
            foreach (var item in items)
            {
                Gui.ClickMenu(window, "Entry", item);
            }

            Assert.Equal(new[] { "alice:pa", "root:pr", "keyuser:" }, shown);
        }

        /// <summary>
        /// An editor answer that types the values (null ones left out) and keeps them.
        /// </summary>
        private static Func<ConnectionEditorParameters, object> Typed(string name, string host, string user, string password, Action<Connection> more)
        {
            return parameters =>
            {
                var entry = parameters.Connection;
                entry.Name = name ?? entry.Name;
                entry.Host = host ?? entry.Host;
                entry.Credentials.UserName = user ?? entry.Credentials.UserName;
                entry.Credentials.Password = password ?? entry.Credentials.Password;
                more(entry);
                return new ConnectionEditorResult { Edited = true };
            };
        }

        private Connection[] Reread() => new XmlConnectionDataSource { FileName = dataSource.FileName }.LoadConnections();

        private void OpenWindow()
        {
            window = Gui.Run(() => new MainWindow(ApplicationManager.ApplicationName));
            Gui.Run(window.RefreshDataSources);
        }

        private Gtk.TreePath RowOf(string name)
        {
            Gtk.TreePath found = null;
            window.TreeStore.Foreach((model, path, iter) =>
            {
                found = (string)model.GetValue(iter, 0) == name ? path.Copy() : found;
                return found != null;
            });
            return found;
        }

        private void Select(string name) => Gui.Run(() => window.TreeView.Selection.SelectPath(RowOf(name)));

        /// <summary>
        /// Runs function from the GTK main loop (not from a test's work item), so that its dialogs can be answered
        /// meanwhile.
        /// </summary>
        private static Task<T> StartOnGtk<T>(Func<T> function)
        {
            var result = new TaskCompletionSource<T>();
            Gui.Run(() => Gtk.Application.Invoke((sender, args) =>
            {
                try { result.SetResult(function()); }
                catch (Exception ex) { result.SetException(ex); }
            }));
            return result.Task;
        }

        private static Gtk.Dialog Dialog(string title) => Gtk.Window.ListToplevels().OfType<Gtk.Dialog>().LastOrDefault(d => d.Visible && d.Title == title);

        /// <summary>
        /// Types the values into the rows of the settings dialog's tree (a path of setting names).
        /// </summary>
        private static void Edit(string title, params (string Path, string Value)[] values)
        {
            Assert.True(Gui.WaitFor(() => Dialog(title) != null), title + " is not shown");
            Gui.Run(() =>
            {
                var store = (Gtk.TreeStore)FindTree(Dialog(title)).Model;
                foreach (var (path, value) in values)
                {
                    store.SetValue(Row(store, path), 1, value);
                }
            });
        }

        /// <summary>
        /// The row of the setting at the path of setting names.
        /// </summary>
        private static Gtk.TreeIter Row(Gtk.TreeStore store, string path)
        {
            Gtk.TreeIter row = Gtk.TreeIter.Zero;
            store.Foreach((model, p, iter) =>
            {
                var names = new List<string>();
                for (var at = iter; ; )
                {
                    names.Insert(0, (string)model.GetValue(at, 0));
                    if (!model.IterParent(out at, at))
                    {
                        break;
                    }
                }

                row = string.Join("/", names) == path ? iter : row;
                return !row.Equals(Gtk.TreeIter.Zero);
            });
            Assert.False(row.Equals(Gtk.TreeIter.Zero), path);
            return row;
        }

        /// <summary>
        /// The value of the row as the dialog shows it.
        /// </summary>
        private static string Shown(string title, string path)
        {
            return Gui.Run(() =>
            {
                var view = FindTree(Dialog(title));
                var cell = (Gtk.CellRendererText)view.Columns[1].Cells[0];
                view.Columns[1].CellSetCellData(view.Model, Row((Gtk.TreeStore)view.Model, path), false, false);
                return cell.Text;
            });
        }

        private static Gtk.TreeView FindTree(Gtk.Container container)
        {
            foreach (var child in container.Children)
            {
                var tree = child as Gtk.TreeView ?? (child is Gtk.Container inner ? FindTree(inner) : null);
                if (tree != null)
                {
                    return tree;
                }
            }

            return null;
        }

        /// <summary>
        /// Gives the dialog's OK; returns the text of the error message it then shows (answered OK).
        /// </summary>
        private static string Refusal(string title)
        {
            Gui.Run(() => Dialog(title).Respond(Gtk.ResponseType.Ok));
            Gtk.MessageDialog message = null;
            Assert.True(Gui.WaitFor(() => (message = Gtk.Window.ListToplevels().OfType<Gtk.MessageDialog>().FirstOrDefault(d => d.Visible)) != null));
            return Gui.Run(() =>
            {
                var text = message.Text;
                message.Respond(Gtk.ResponseType.Ok);
                return text;
            });
        }
    }
}
