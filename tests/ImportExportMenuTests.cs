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
                // The full path is typed as the name once the dialog shows; it answers once taken.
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
            // An empty data source has its overview too.
            Click(PathOf("empty.html"), new object[] { "pw" }, "Import/Export", "Export HTML overview");
            Assert.True(File.Exists(PathOf("empty.html")));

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
        [Fact]
        public void XmlZipExportLoadsInAStandardParser()
        {
            Save("alpha", "10.0.0.1");
            Click(PathOf("all.zip"), new object[] { "pw" }, "Import/Export", "Export XML (zip)");

            var document = new XmlDocument();
            document.Load(new MemoryStream(ReadZip(PathOf("all.zip"), "all.xml", "pw")));
            Assert.Equal("alpha", document.SelectSingleNode("/Connections/RemoteDesktop/Name").InnerText);
        }

        [Fact]
        public void DamagedRdxAndANonImageFileAreRefusedWithAMessage()
        {
            File.WriteAllText(PathOf("bad.rdx"), "<RDMVaultExport><broken");
            Click(null, new object[] { PathOf("bad.rdx") }, "Import/Export", "Import file");
            Assert.Contains("ShowErrorMessage:" + MsgResources.UnableToImportTheDataPleaseMakeSureTheFileIsAValidRDXFile, ui.Calls);

            File.WriteAllText(PathOf("notes.txt"), "not an image");
            Click(null, new object[] { PathOf("notes.txt") }, "Entry", "Import custom image");
            Assert.Contains("ShowErrorMessage:" + string.Format(MsgResources.TheFileXisEmptyOrInvalid, "notes.txt"), ui.Calls);
            Assert.Empty(CustomImageManager.Images);
        }

        [Fact]
        public void AnEntryWithOnlyATemplateNameGetsItsNameWhenItsDataSourceIsLoaded()
        {
            var old = new Connection { TemplateName = "From template", Group = "A;B" };
            dataSource.SaveConnection(old);

            var reopened = new XmlConnectionDataSource { Name = "Again", FileName = dataSource.FileName };
            DataSourceManager.DataSource = reopened;

            Assert.Equal(("From template", "A"), (reopened.Engine.Find(old.ID).Name, reopened.Engine.Find(old.ID).GroupMain));
            Assert.Equal("From template", new XmlConnectionDataSource { FileName = dataSource.FileName }.LoadConnections().Single().Name);
        }

        [Fact]
        public void PasswordProtectedRdmRoundTripsAndAWrongPasswordIsRefused()
        {
            var entry = Save("alpha", "10.0.0.1");
            Click(PathOf("all.rdm"), new object[] { "pw" }, "Import/Export", "Export .rdm");
            dataSource.Engine.Delete(entry);

            Click(null, new object[] { PathOf("all.rdm"), new MasterKeyLoginResult { MasterKey = "wrong" } }, "Import/Export", "Import file");
            Assert.Contains("ShowErrorMessage:" + UIResources.lblInvalidPassword, ui.Calls);
            Assert.Null(dataSource.Engine.Find(entry.ID));

            Click(null, new object[] { PathOf("all.rdm"), new MasterKeyLoginResult { MasterKey = "pw" } }, "Import/Export", "Import file");
            Assert.Equal("10.0.0.1", dataSource.Engine.Find(entry.ID).Host);
        }

        [Fact]
        public void HtmlOverviewZipHoldsTheEntriesUnderItsPassword()
        {
            Save("alpha", "10.0.0.1");
            Click(PathOf("overview.zip"), new object[] { "pw" }, "Import/Export", "Export HTML overview (zip)");

            var html = System.Text.Encoding.UTF8.GetString(ReadZip(PathOf("overview.zip"), "overview.html", "pw"));
            Assert.Contains("10.0.0.1", html);
        }

        [Fact]
        public void HostListWithDetailsHasAValueUnderEachColumn()
        {
            var entry = Save("alpha", "10.0.0.1");
            entry.HostPort = 3389;
            entry.Security.ViewRoles = new[] { "Admins", "Ops" };
            Click(PathOf("hosts.csv"), new object[0], "Import/Export", "Export host list with details");

            Assert.Equal(new[] { "Host,Port,Description,Display Name,Group,Security Group", "10.0.0.1,3389,,alpha,Servers,Admins;Ops" }, File.ReadAllLines(PathOf("hosts.csv")));
        }

        [Fact]
        public void SelectedEntryIsExportedAsAnRdpFile()
        {
            Save("other", "10.0.0.9");
            var entry = Save("alpha", "10.0.0.1");
            entry.HostPort = 3391;
            Select(entry);
            Click(PathOf("alpha.rdp"), new object[0], "Import/Export", "Export entry as .rdp");

            Assert.Equal(("10.0.0.1", 3391), (ImportExportManager.BuildRDPConnection(File.ReadAllText(PathOf("alpha.rdp")), false).Host, ImportExportManager.BuildRDPConnection(File.ReadAllText(PathOf("alpha.rdp")), false).HostPort));
        }

        [Fact]
        public void DataSourceDefinitionIsExportedAndImportedIntoTheOptions()
        {
            dataSource.Yubikey = "yubikey";
            Click(PathOf("ds.xml"), new object[0], "Import/Export", "Export data source definition");
            // The open data source keeps what the export leaves out.
            Assert.Equal("yubikey", dataSource.Yubikey);
            Assert.DoesNotContain(DataSourceManager.DataSources ?? new BaseConnectionDataSource[0], d => d.ID == dataSource.ID);

            Click(null, new object[] { PathOf("ds.xml") }, "Import/Export", "Import data source definition");
            var imported = Assert.IsType<XmlConnectionDataSource>(DataSourceManager.DataSources.Single(d => d.ID == dataSource.ID));
            Assert.Equal(("Local", dataSource.FileName), (imported.Name, imported.FileName));
            OptionManager.LoadSensitiveOptions();
            Assert.Contains(DataSourceManager.DataSources, d => d.ID == dataSource.ID);

            // A file that can't be read is refused with its message, and nothing is added.
            int count = DataSourceManager.DataSources.Length;
            File.WriteAllText(PathOf("bad.xml"), "<DataSourceExporter><oops");
            Click(null, new object[] { PathOf("bad.xml") }, "Import/Export", "Import data source definition");
            Assert.Contains(string.Format(MsgResources.UnableToImportTheFileX, "bad.xml"), ui.Shown);
            Assert.Equal(count, DataSourceManager.DataSources.Length);
        }

        [Fact]
        public void EntryListIsExportedAsAnHtmlGridOfTheTreesEntries()
        {
            Save("alpha", "10.0.0.1");
            Save("beta", "10.0.0.2");
            Gui.Run(() => window.ShowEntries(dataSource.Engine.Connections.Where(c => c.Name == "beta")));
            Click(PathOf("grid.html"), new object[0], "Import/Export", "Export entry list as HTML grid");

            var html = File.ReadAllText(PathOf("grid.html"));
            Assert.Contains("<td>beta</td>", html);
            Assert.Contains("<td>10.0.0.2</td>", html);
            Assert.DoesNotContain("alpha", html);
        }

        [Fact]
        public void HtmlOverviewOfASealedEntryIsTheSealedEntryPage()
        {
            var entry = Save("alpha", "10.0.0.1");
            entry.SealState = SealState.Sealed;
            Select(entry);
            Click(PathOf("sealed.html"), new object[0], "Import/Export", "Export HTML overview");

            var html = File.ReadAllText(PathOf("sealed.html"));
            Assert.Contains(MsgResources.ThisIsASealedEntry, html);
            Assert.DoesNotContain("10.0.0.1", html);
        }

        [Fact]
        public void NamedPlaylistIsSavedOpenedAndDeleted()
        {
            string bin = Path.Combine(folder, "bin");
            Directory.CreateDirectory(bin);
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$@\" >> \"$(dirname \"$0\")/opened.log\"\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                var entry = Save("intranet", "intranet.example", ConnectionType.WebBrowser);
                Select(entry);
                Click(null, new object[] { "Morning" }, "Sessions", "Playlists", "Save");
                Assert.Equal(new[] { entry.ID.ToString() }, PlayListManager.GetPlayLists().Single(p => p.Name == "Morning").ConnectionIDs);

                Select(null);
                Click(null, new object[] { "morning" }, "Sessions", "Playlists", "Open");
                Assert.True(SpinWait.SpinUntil(() => File.Exists(Path.Combine(bin, "opened.log")), 5000));
                Assert.Contains("intranet.example", File.ReadAllText(Path.Combine(bin, "opened.log")));

                Click(null, new object[] { "Morning", "Evening" }, "Sessions", "Playlists", "Rename");
                Assert.Equal(new[] { "Evening" }, PlayListManager.GetPlayLists().Select(p => p.Name).Where(n => n != PlayListManager.OpenedConnectionsPlayListName));
                Click(null, new object[] { "Evening" }, "Sessions", "Playlists", "Delete");
                Assert.Equal(new[] { PlayListManager.OpenedConnectionsPlayListName }, PlayListManager.GetPlayLists().Select(p => p.Name));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void MigrateCustomImagesMovesAnEntrysImageToTheVault()
        {
            var entry = Save("alpha", "10.0.0.1");
            var twin = Save("beta", "10.0.0.2");
            entry.Image = twin.Image = Gui.Run(() => new Gdk.Pixbuf(Gdk.Colorspace.Rgb, false, 8, 4, 4).SaveToBuffer("png"));
            dataSource.Engine.Save(entry);
            dataSource.Engine.Save(twin);

            Click(null, new object[] { Tuple.Create(DialogResult.OK, 0), new MigrateVaultCustomImagesResult() }, "Entry", "Migrate custom images");

            // The two entries of one image share one vault image.
            Assert.False(entry.HasImage);
            Assert.Equal(new[] { entry.CustomImageID, twin.CustomImageID }, new[] { CustomImageManager.Images.Single().ID.ToString(), entry.CustomImageID });
        }
    }
}
