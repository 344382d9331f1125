using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Business.Helpers;
using Daldevel.RemoteDesktopManager.Business.Results;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.RemoteDesktopManager.Services;
using Daldevel.Utils;
using Ionic.Zip;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Import and export (.rdm, .rdx, .rdp, .remmina, .vnc, CSV, XML, host list, data-source
    /// file), the HTML reports, host lookup, migration and playlists, over an XML data source in
    /// a temporary configuration folder.
    /// </summary>
    public class ImportExportTests : DataSourceTestBase
    {
        public ImportExportTests() : base(new XmlConnectionDataSource())
        {
        }

        private string PathOf(string name) => Path.Combine(folder, name);

        private Connection Save(string name, string host, string user = "admin", string password = "s3cret")
        {
            var connection = new Connection { Name = name, Host = host, ConnectionType = ConnectionType.RemoteDesktop, Group = "Servers", ImageName = "Default" };
            connection.Credentials.UserName = user;
            connection.Credentials.Password = password;
            dataSource.Engine.Save(connection);
            return connection;
        }

        [Fact]
        public void RdmExportImportsBackWithoutCredentialsAndNeedsItsMasterKey()
        {
            var a = Save("alpha", "10.0.0.1");
            var b = Save("beta", "10.0.0.2");
            var file = PathOf("export.rdm");
            ImportExportManager.ExportToRDMFile(file, new[] { a, b }, new ConnectionExportSettings());

            dataSource.Engine.Delete(a);
            dataSource.Engine.Delete(b);
            var result = ImportExportManager.ImportFromRDMFile(null, file);

            Assert.True(result.Success);
            var back = dataSource.Engine.Find(a.ID);
            Assert.Equal(("alpha", "10.0.0.1", "Servers"), (back.Name, back.Host, back.Group));
            Assert.Null(back.Credentials.Password);
            Assert.Equal("beta", dataSource.Engine.Find(b.ID).Name);

            // A bare entry array (V1) with credentials and a master key: the key opens it, a wrong
            // one does not.
            var settings = new ConnectionExportSettings { IncludeCredentials = true, Version = RDMExportVersion.V1, MasterKey = "key1".ToSecureString() };
            ImportExportManager.ExportToRDMFile(file, new[] { a }, settings);
            Assert.StartsWith(ImportExportHelper.Header, File.ReadAllText(file));
            Assert.Null(ImportExportManager.ReadConnectionsFromRDMFile(file, "wrong"));
            var read = ImportExportManager.ReadConnectionsFromRDMFile(file, "key1");
            Assert.Equal(("alpha", "s3cret"), (read.Single().Name, read.Single().Credentials.Password));
        }

        [Fact]
        public void RdxVaultExportIsReadBackAndNewerVersionsAreRefused()
        {
            var a = Save("alpha", "10.0.0.1");
            var file = PathOf("vault.rdx");
            Assert.True(ImportExportManager.ExportToRDXFile(file, new[] { a }, new ConnectionExportSettings { IncludeCredentials = true, MasterKey = "k".ToSecureString() }));

            var exports = ImportExportManager.GetRDMVaultExportsFromFile(file, "k");
            var entry = exports.Single().RDMExport.Connections.Single();
            Assert.Equal(("alpha", "s3cret", "vault.rdx"), (entry.Name, entry.Credentials.Password, entry.ImportSource));
            Assert.Equal("Local", exports[0].VaultName);

            exports[0].RDMExport.Version = 3;
            File.WriteAllText(file, SerializationManager.SaveObjectToString(exports));
            Assert.Null(ImportExportManager.DeserializeRDXFile(file));
        }

        [Fact]
        public void DroppedRdpRemminaVncAndRdmFilesAreImportedOrLinked()
        {
            File.WriteAllText(PathOf("web.rdp"), "full address:s:web01:3390\r\nusername:s:CORP\\bob\r\ndesktopwidth:i:1280\r\ndesktopheight:i:1024\r\n");
            File.WriteAllText(PathOf("lin.remmina"), "[remmina]\nname=linux box\nserver=lin01:5901\nprotocol=VNC\nusername=alice\nssh_tunnel_enabled=1\nssh_tunnel_server=jump01\n");
            File.WriteAllText(PathOf("desk.vnc"), "[Connection]\nHost=desk01\n");
            var other = new Connection { Name = "from rdm", Host = "rdm01" };
            ImportExportManager.ExportToRDMFile(PathOf("one.rdm"), new[] { other }, new ConnectionExportSettings());

            Assert.True(ImportExportManager.ImportOrLinkFiles(new[] { PathOf("web.rdp"), PathOf("lin.remmina"), PathOf("desk.vnc"), PathOf("one.rdm") }, "Imported", false));

            var all = dataSource.Engine.Connections;
            var rdp = all.Single(c => c.Name == "web");
            Assert.Equal((ConnectionType.RDPConfigured, "web01", 3390, "bob", "CORP", ScreenSize.Res1280x1024, "Imported"),
                (rdp.ConnectionType, rdp.Host, rdp.HostPort, rdp.Credentials.UserName, rdp.Credentials.Domain, rdp.ScreenSize, rdp.Group));
            var vnc = all.Single(c => c.Name == "linux box");
            Assert.Equal((ConnectionType.UltraVNC, "lin01", 5901, "alice"), (vnc.ConnectionType, vnc.Host, vnc.HostPort, vnc.Credentials.UserName));
            Assert.Equal("jump01", all.Single(c => c.ConnectionType == ConnectionType.SSHShell).Host);
            Assert.Equal(PathOf("desk.vnc"), all.Single(c => c.Name == "desk").LinkedFileName);
            Assert.Equal("Imported", all.Single(c => c.Name == "from rdm").Group);

            // Linked RDP files are entries that point at the file.
            Assert.True(ImportExportManager.ImportOrLinkFiles(new[] { PathOf("web.rdp") }, null, true));
            Assert.Equal(PathOf("web.rdp"), dataSource.Engine.Connections.Single(c => c.LinkedFileName == PathOf("web.rdp")).LinkedFileName);
        }

        [Fact]
        public void RdpWrittenAndReadBackKeepsHostUserAndScreenSize()
        {
            var connection = new Connection { Host = "srv", HostPort = 3391, ScreenSize = ScreenSize.Res1024x768 };
            connection.Credentials.UserName = "bob";
            connection.Credentials.Domain = "CORP";
            var file = PathOf("out.rdp");
            ImportExportManager.ExportToRDPFile(connection, file, default(OpenConnectionMode));

            var back = ImportExportManager.BuildRDPConnection(File.ReadAllText(file), false);
            Assert.Equal(("srv", 3391, "bob", "CORP", ScreenSize.Res1024x768), (back.Host, back.HostPort, back.Credentials.UserName, back.Credentials.Domain, back.ScreenSize));

            // Sizes outside the list (or full screen) are no fixed size.
            Assert.Equal(ScreenSize.None, ImportExportManager.BuildRDPConnection("desktopwidth:i:768\r\ndesktopheight:i:1024", false).ScreenSize);
        }

        [Fact]
        public void CsvAndXmlExportsOpenOnlyWithTheirPassword()
        {
            var a = Save("alpha", "10.0.0.1");
            var csvZip = PathOf("all.zip");
            ImportExportManager.ExportConnectionToCsvFile(new[] { a }, csvZip, "pw");
            var csv = ReadZip(csvZip, "all.csv", "pw");
            var lines = csv.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.StartsWith("ConnectionType,ConnectionSubType,SubMode,Name,Group,Description,Keywords,Expiration,Parent,", lines[0]);
            Assert.EndsWith(",WebUrl", lines[0]);
            Assert.Contains("RemoteDesktop,,,alpha,Servers,", lines[1]);
            Assert.Contains("10.0.0.1", lines[1]);
            Assert.ThrowsAny<BadPasswordException>(() => ReadZip(csvZip, "all.csv", "nope"));

            var xmlZip = PathOf("all-xml.zip");
            ImportExportManager.ExportConnectionToXmlFile(new[] { a }, xmlZip, "pw");
            var xml = System.Xml.Linq.XDocument.Parse(ReadZip(xmlZip, "all-xml.xml", "pw"));
            var node = xml.Root.Element("RemoteDesktop");
            Assert.Equal(("alpha", "Servers", "10.0.0.1"), (node.Element("Name").Value, node.Element("Group").Value, node.Element("Host").Value));
            Assert.ThrowsAny<BadPasswordException>(() => ReadZip(xmlZip, "all-xml.xml", null));

            // No password: nothing is written.
            ImportExportManager.ExportConnectionToCsvFile(new[] { a }, PathOf("none.zip"), "");
            Assert.False(File.Exists(PathOf("none.zip")));
        }

        private static string ReadZip(string zipFile, string entryName, string password)
        {
            using (var zip = ZipFile.Read(zipFile))
            using (var stream = new MemoryStream())
            {
                zip[entryName].ExtractWithPassword(stream, password);
                return System.Text.Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        [Fact]
        public void HostListCsvHasOneRowPerEntryWithAHost()
        {
            var a = Save("alpha", "10.0.0.1");
            a.HostPort = 3389;
            var noHost = new Connection { Name = "nohost" };
            var file = PathOf("hosts.csv");

            ImportExportManager.ExportToCsvFile(file, new[] { a, noHost }, false);
            Assert.Equal(new[] { "10.0.0.1" }, File.ReadAllLines(file));

            ImportExportManager.ExportToCsvFile(file, new[] { a, noHost }, true);
            var lines = File.ReadAllLines(file);
            Assert.Equal(2, lines.Length);
            Assert.Equal("10.0.0.1,3389,,alpha,Servers,", lines[1]);
        }

        [Fact]
        public void HtmlReportsHoldTheEntriesAndDecryptOnlyWithThePassword()
        {
            var a = Save("alpha", "10.0.0.1", password: "Pa$$w0rd");
            a.Description = "main server";
            a.MetaInformation.CustomField1Title = "Pin";
            a.MetaInformation.CustomField1Value = "4711";
            a.MetaInformation.CustomField1Hidden = true;
            var file = PathOf("report.html");
            ImportExportManager.ExportConnectionToHtmlFile(new[] { a }, file, "report-pw");

            var html = File.ReadAllText(file);
            Assert.Contains("<title>report</title>", html);
            Assert.Contains("alpha", html);
            Assert.Contains("10.0.0.1", html);
            Assert.Contains("main server", html);
            Assert.DoesNotContain("Pa$$w0rd", html);
            Assert.DoesNotContain("4711", html);
            var ciphers = Regex.Matches(html, "data-encrypted=\"([^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
            Assert.Equal(2, ciphers.Length);

            // The page's own script decrypts with the right password only.
            var script = Regex.Match(html, "<script>(.*?)</script>", RegexOptions.Singleline).Groups[1].Value;
            Assert.Equal("Pa$$w0rd", RunDecrypt(script, ciphers[0], "report-pw"));
            Assert.Equal("4711", RunDecrypt(script, ciphers[1], "report-pw"));
            Assert.Null(RunDecrypt(script, ciphers[0], "wrong"));

            var sealedPage = HtmlExportManager.Sealed(a, new HtmlExportParameters());
            Assert.Contains(MsgResources.ThisIsASealedEntry, sealedPage);
            Assert.Contains(UIResources.lblUnsealEntry, sealedPage);

            var requester = new ClipboardRequesterInformation { Id = 42, Name = "keepassxc", CommandLine = "/usr/bin/keepassxc" };
            var clipboard = System.Text.Encoding.UTF8.GetString(HtmlExportManager.CreateClipboardDiagnosticReport(-5, ClipboardCopyMethod.Native, CredentialCopyOptionMode.Both,
                new[] { requester }, new ClipboardRequesterInformation[0], new[] { new ClipboardBlacklistConfiguration { Enabled = true, Description = "block-me" } },
                new[] { new ClipboardDelayConfiguration { Description = "slow-app", DelayInMilliseconds = 250 } }));
            Assert.Contains("keepassxc", clipboard);
            Assert.Contains("block-me", clipboard);
            Assert.Contains("250", clipboard);
            Assert.Contains($"{UIResources.lblDisabled} (5)", clipboard);

            var grid = HtmlExportManager.ExportDataGridView(new DataGridViewTemplateModel { Title = "Grid", Headers = new[] { "Name", "Host" }, Rows = new[] { new[] { "alpha", "10.0.0.1" } } });
            Assert.Contains("<th>Host</th>", grid);
            Assert.Contains("<td>10.0.0.1</td>", grid);
        }

        /// <summary>
        /// Runs jsDecrypt of the report's script under Node.js; null when it fails.
        /// </summary>
        private string RunDecrypt(string script, string cipher, string password)
        {
            var file = PathOf("decrypt.js");
            File.WriteAllText(file, script + "\njsDecrypt(process.argv[2], process.argv[3]).then(t => process.stdout.write(t), () => process.exit(3));\n");
            var start = new ProcessStartInfo("node", $"\"{file}\" \"{cipher}\" \"{password}\"") { RedirectStandardOutput = true, UseShellExecute = false };
            using (var process = Process.Start(start))
            {
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode == 0 ? output : null;
            }
        }

        [Fact]
        public void DataSourceDefinitionIsExportedAndImportedBack()
        {
            var file = PathOf("ds.xml");
            Assert.True(ImportExportManager.ExportDataSource(file, new XmlConnectionDataSource { Name = "Copy", FileName = "/tmp/copy.xml", Yubikey = "y" }));
            var back = (XmlConnectionDataSource)ImportExportManager.ImportDataSource(file).Single();
            Assert.Equal(("Copy", "/tmp/copy.xml", ""), (back.Name, back.FileName, back.Yubikey));
            Assert.Null(ImportExportManager.ImportDataSource(PathOf("missing.xml")));
        }

        [Fact]
        public void EntriesAreFoundByHostMigratedAndListedInPlaylists()
        {
            var a = Save("alpha", "10.0.0.1");
            var b = Save("beta", "PC-B");
            IImportExportService service = new ImportExportService();
            Assert.Equal("alpha, beta", service.ExistList("pc-b", "10.0.0.1"));
            Assert.Equal(new[] { b.ID }, ImportExportManager.ExistConnectionList("pc-b", null).Select(c => c.ID));
            Assert.Equal(string.Empty, service.ExistList(null, null));

            var old = new Connection { TemplateName = "From template", Group = "A;B" };
            dataSource.Engine.Save(old);
            new MigrationConnectionService().MigrateConnection(dataSource.Engine, old);
            var migrated = dataSource.Engine.Find(old.ID);
            Assert.Equal(("From template", "A"), (migrated.Name, migrated.GroupMain));
            // The whole source: the other entries get their main folder once.
            Assert.True(MigrationConnectionManager.MigrateDataSource(dataSource.Engine));
            Assert.Equal("Servers", dataSource.Engine.Find(a.ID).GroupMain);
            Assert.False(MigrationConnectionManager.MigrateDataSource(dataSource.Engine));

            IPlayListService playLists = new PlayListService();
            var list = new ConnectionPlayList { Name = "Morning", ConnectionIDs = new[] { b.IDString, a.IDString } };
            Assert.True(playLists.SavePlayList(list));
            Assert.False(playLists.SavePlayList(new ConnectionPlayList { Name = "morning" }, false));
            var saved = playLists.GetPlayLists().Single();
            Assert.Equal(new[] { "beta", "alpha" }, PlayListManager.GetConnections(saved).Select(c => c.Name));
            playLists.DeletePlayList("Morning");
            Assert.Empty(playLists.GetPlayLists());
        }
    }
}
