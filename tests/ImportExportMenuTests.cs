using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.RemoteDesktopManager.UI;
using Ionic.Zip;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Import/Export, Sessions and Entry menu items of the main window over an XML data
    /// source, clicked as a user would: the save dialog is the real GTK one, the other dialogs are
    /// scripted.
    /// </summary>
    public class ImportExportMenuTests : DataSourceTestBase
    {
        private readonly MainWindow window;

        private readonly WindowUI ui;

        public ImportExportMenuTests() : base(new XmlConnectionDataSource())
        {
            window = Gui.Run(() => new MainWindow("test"));
            ui = new WindowUI { Window = window };
            ServiceContainer.Register<IUIService>(ui);
        }

        public override void Dispose()
        {
            Gui.Run(() => window.Destroy());
            base.Dispose();
        }

        /// <summary>
        /// The scripted UI, with the window as the program's main form.
        /// </summary>
        private class WindowUI : ScriptedUIService, IUIService
        {
            public MainWindow Window;

            IMainForm IUIService.FrmMain => Window;
        }

        private string PathOf(string name) => Path.Combine(folder, name);

        private Connection Save(string name, string host, ConnectionType type = ConnectionType.RemoteDesktop)
        {
            var entry = new Connection { Name = name, Host = host, ConnectionType = type, Group = "Servers" };
            entry.Credentials.Password = "s3cret";
            dataSource.Engine.Save(entry);
            return entry;
        }

        /// <summary>
        /// Clicks the menu item with these answers queued; the save dialog it opens, if any, is
        /// given the file.
        /// </summary>
        private void Click(string file, object[] answers, params string[] path)
        {
            foreach (var answer in answers)
            {
                ui.Answers.Enqueue(answer);
            }

            if (file != null)
            {
                // The name is typed once the dialog shows; it answers once the name is taken.
                Gui.Run(() => GLib.Timeout.Add(20, () =>
                {
                    var chooser = Gtk.Window.ListToplevels().OfType<Gtk.FileChooserDialog>().FirstOrDefault(d => d.Visible);
                    if (chooser == null)
                    {
                        return true;
                    }

                    if (chooser.Filename != file)
                    {
                        chooser.CurrentName = file;
                        return true;
                    }

                    chooser.Respond(Gtk.ResponseType.Accept);
                    return false;
                }));
            }

            Gui.ClickMenu(window, path);
        }

        /// <summary>
        /// Shows the data source's entries and selects this one (none when null).
        /// </summary>
        private void Select(Connection entry) => Gui.Run(() =>
        {
            window.RefreshSelectedDataSource();
            window.TreeView.Selection.UnselectAll();
            window.TreeStore.Foreach((model, path, iter) =>
            {
                var found = entry != null && (string)model.GetValue(iter, 2) == entry.ID.ToString();
                if (found)
                {
                    window.TreeView.Selection.SelectIter(iter);
                }

                return found;
            });
        });

        private static byte[] ReadZip(string zipFile, string entryName, string password)
        {
            using (var zip = ZipFile.Read(zipFile))
            using (var stream = new MemoryStream())
            {
                zip[entryName].ExtractWithPassword(stream, password);
                return stream.ToArray();
            }
        }

        [Fact]
        public void HtmlOverviewOfAnImportedEntryDecryptsWithItsPasswordInNode()
        {
            File.WriteAllText(PathOf("lin.remmina"), "[remmina]\nname=lin\nserver=lin01:5901\nprotocol=VNC\n");
            Assert.True(ImportExportManager.ImportOrLinkFiles(new[] { PathOf("lin.remmina") }, null, false));
            var entry = dataSource.Engine.Connections.Single();
            Assert.Null(entry.ImageName);
            entry.Credentials.Password = "Pa$$w0rd";

            Click(PathOf("overview.html"), new object[] { "pw" }, "Import/Export", "Export HTML overview");

            var html = File.ReadAllText(PathOf("overview.html"));
            Assert.Contains("lin01", html);
            Assert.DoesNotContain("Pa$$w0rd", html);
            var cipher = Regex.Match(html, "data-encrypted=\"([^\"]+)\"").Groups[1].Value;
            var script = Regex.Match(html, "<script>(.*?)</script>", RegexOptions.Singleline).Groups[1].Value;
            File.WriteAllText(PathOf("decrypt.js"), script + "\njsDecrypt(process.argv[2], process.argv[3]).then(t => process.stdout.write(t), () => process.exit(3));\n");
            foreach (var (password, expected) in new[] { ("pw", "Pa$$w0rd"), ("wrong", string.Empty) })
            {
                var start = new ProcessStartInfo("node", $"\"{PathOf("decrypt.js")}\" \"{cipher}\" \"{password}\"") { RedirectStandardOutput = true, UseShellExecute = false };
                using (var node = Process.Start(start))
                {
                    Assert.Equal(expected, node.StandardOutput.ReadToEnd());
                    node.WaitForExit();
                    Assert.Equal(expected.Length == 0, node.ExitCode != 0);
                }
            }
        }
    }
}
