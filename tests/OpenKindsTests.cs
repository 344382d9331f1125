using System.Diagnostics;
using System.Net;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;
using Daldevel.RemoteDesktopManager.UI;
using RemoteDesktopManager.AddOn;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The kinds that open from the main window's menus: an imported .rdp entry, add-on sessions
    /// (NoMachine, AnyDesk), a macro tool, a Cisco_AnyCode VPN, a web entry; and Download favicon.
    /// Client programs are recording stand-ins first on PATH (then stubs/).
    /// </summary>
    public class OpenKindsTests : DataSourceTestBase
    {
        private static readonly string StubsDir = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(OpenKindsTests).Assembly.Location), "../../../stubs"));

        private readonly string savedPath = Environment.GetEnvironmentVariable("PATH");
        private readonly string clients;
        private readonly MainWindow window;

        /// <summary>
        /// The scripted UI, which gives the main window as the program's main form.
        /// </summary>
        private class WindowUI : ScriptedUIService, IUIService
        {
            public MainWindow Window { get; set; }

            IMainForm IUIService.FrmMain => Window;
        }

        public OpenKindsTests() : base(new XmlConnectionDataSource())
        {
            clients = Path.Combine(folder, "clients");
            Directory.CreateDirectory(clients);
            foreach (string name in new[] { "xfreerdp", "xdg-open", "xdotool", "openconnect" })
            {
                string file = Path.Combine(clients, name);
                File.WriteAllText(file, "#!/bin/sh\n{ echo \"$*\"; " + (name == "openconnect" ? "head -n 1 | sed 's/^/stdin:/'; " : string.Empty) + "} >> \"$(dirname \"$0\")/" + name + ".log\"\n" + (name == "xdotool" ? string.Empty : "while :; do sleep 1 & wait $!; done\n"));
                Process.Start("chmod", "+x " + file).WaitForExit();
            }

            Environment.SetEnvironmentVariable("PATH", clients + ":" + StubsDir + ":" + savedPath);
            Environment.SetEnvironmentVariable("STUB_LOG", Path.Combine(clients, "stub.log"));
            window = Gui.Run(() => new MainWindow(ApplicationManager.ApplicationName));
        }

        public override void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", savedPath);
            Gui.Run(window.Destroy);
            base.Dispose();
        }

        private string[] Log(string name, string line = null)
        {
            string file = Path.Combine(clients, name + ".log");
            Assert.True(SpinWait.SpinUntil(() => File.Exists(file) && (line == null || File.ReadAllLines(file).Contains(line)), 5000), name + " did not log " + line);
            return File.ReadAllLines(file);
        }

        /// <summary>
        /// Saves the entry, shows the data source in the tree and selects the entry's row.
        /// </summary>
        private Connection Select(Connection entry)
        {
            if (entry != null)
            {
                dataSource.Engine.Save(entry);
            }

            Gui.Run(() =>
            {
                window.ShowEntries(dataSource.Engine.Connections);
                window.TreeStore.Foreach((model, path, iter) =>
                {
                    if ((string)model.GetValue(iter, 2) != (entry ?? dataSource.Engine.Connections.Single()).ID.ToString())
                    {
                        return false;
                    }

                    window.TreeView.Selection.SelectIter(iter);
                    return true;
                });
            });
            return window.SelectedConnection;
        }

        [Fact]
        public void ImportedRdpFileOpensAsRdpWithItsIconAndDefaultTemplate()
        {
            string rdp = Path.Combine(folder, "office.rdp");
            File.WriteAllText(rdp, "full address:s:office01:3390\r\nusername:s:CORP\\bob\r\n");
            var ui = new WindowUI { Window = window };
            ui.Answers.Enqueue(rdp);
            ServiceContainer.Register<IUIService>(ui);
            Gui.ClickMenu(window, "Import/Export", "Import file");
            ui.Window = null;

            var imported = Select(null);
            Assert.Equal(ConnectionType.RDPConfigured, imported.ConnectionType);
            Assert.Same(ConnectionTypeManager.Find(ConnectionType.RemoteDesktop, null).GetSmallImage(null), Gui.Run(() => ImageManager.GetSmallImage(imported)));

            Gui.ClickMenu(window, "Sessions", "Open");
            Assert.Equal(new[] { "/v:office01:3390 /u:bob /d:CORP" }, Log("xfreerdp"));
            var session = OpenedConnectionManager.Find(imported.ID).ConnectionResult;
            Gui.ClickMenu(window, "Sessions", "Close session");
            Assert.True(SpinWait.SpinUntil(() => session.IsClosed, 5000));

            ui.Answers.Enqueue(new ConnectionEditorResult { Edited = true });
            Gui.ClickMenu(window, "Entry", "Edit default template of its type");
            Assert.True(File.Exists(Path.Combine(FileManager.DefaultTypeTemplateDirectory, "RDPConfigured.rdt")));
        }

        [Fact]
        public void AddOnEntriesStartTheirClientAndCloseOnRequest()
        {
            var ui = ScriptedUIService.Install();
            var anyDesk = new Connection { Name = "desk", ConnectionType = ConnectionType.AddOn, ConnectionSubType = new Guid(AnyDeskAddOn.ADDON_ID).ToString() };
            anyDesk.AddOn.Host = "123456789";
            anyDesk.AddOn.Password = "desk pw";
            Select(anyDesk);
            Gui.ClickMenu(window, "Sessions", "Open");
            Assert.True(SpinWait.SpinUntil(() => File.Exists(Path.Combine(clients, "stub.log")) && File.ReadAllText(Path.Combine(clients, "stub.log")).Contains("end"), 5000));
            Assert.Equal(new[] { "anydesk", "arg:123456789", "arg:--with-password", "stdin:desk pw", "end" }, File.ReadAllLines(Path.Combine(clients, "stub.log")));
            var session = OpenedConnectionManager.Find(anyDesk.ID).ConnectionResult;
            Gui.ClickMenu(window, "Sessions", "Close session");
            Assert.True(SpinWait.SpinUntil(() => session.IsClosed, 5000));

            // NoMachine: not installed, it says so and nothing opens; installed (its player in its
            // folder, set in the options), the player gets the entry's profile.
            var noMachine = new Connection { Name = "nx", ConnectionType = ConnectionType.AddOn, ConnectionSubType = new Guid(NoMachineAddOn.ADDON_ID).ToString() };
            noMachine.AddOn.Parameters = new NoMachineConfiguration { Profile = Path.Combine(folder, "office.nxs") }.ToXml();
            File.WriteAllText(Path.Combine(folder, "office.nxs"), "<NXClientSettings/>");
            Select(noMachine);
            Gui.ClickMenu(window, "Sessions", "Open");
            Assert.Contains(ui.Shown, s => s != null && s.Contains("NoMachine"));
            Assert.False(OpenedConnectionManager.IsOpened(noMachine));

            string application = Path.Combine(folder, "NoMachine");
            Directory.CreateDirectory(Path.Combine(application, "Contents/MacOS"));
            File.Copy(Path.Combine(StubsDir, "nxplayer"), Path.Combine(application, "Contents/MacOS/nxplayer"));
            Process.Start("chmod", "+x " + Path.Combine(application, "Contents/MacOS/nxplayer")).WaitForExit();
            OptionManager.Options.CustomInstallationPaths.Add(new CustomInstallationPath { Name = "NoMachine", Path = application });
            File.Delete(Path.Combine(clients, "stub.log"));
            Gui.ClickMenu(window, "Sessions", "Open");
            Assert.True(SpinWait.SpinUntil(() => File.Exists(Path.Combine(clients, "stub.log")) && File.ReadAllText(Path.Combine(clients, "stub.log")).Contains("end"), 5000));
            Assert.Equal(new[] { "nxplayer", "arg:" + Path.Combine(folder, "office.nxs"), "end" }, File.ReadAllLines(Path.Combine(clients, "stub.log")));
            session = OpenedConnectionManager.Find(noMachine.ID).ConnectionResult;
            Gui.ClickMenu(window, "Sessions", "Close session");
            Assert.True(SpinWait.SpinUntil(() => session.IsClosed, 5000));
            OpenedConnectionManager.UpdateOpenedConnections();
            Assert.False(OpenedConnectionManager.IsOpened(noMachine));
            Assert.False(OpenedConnectionManager.IsOpened(anyDesk));
        }

        [Fact]
        public void MacroToolTypesItsScript()
        {
            ScriptedUIService.Install();
            var macro = new Connection { Name = "type ls", ConnectionType = ConnectionType.SessionTool };
            macro.Tools.ConnectionType = SessionToolConnectionType.Macro;
            macro.Tools.Script = "ls{ENTER}";
            Select(macro);
            Gui.ClickMenu(window, "Sessions", "Open");
            Assert.Equal(new[] { "key --clearmodifiers U006C", "key --clearmodifiers U0073", "key --delay 100 Return" }, Log("xdotool", "key --delay 100 Return"));
        }

        [Fact]
        public void CiscoAnyConnectVpnStartsOpenConnect()
        {
            var ui = ScriptedUIService.Install();
            var entry = new Connection { Name = "vpn" };
            entry.VPN = new VPNConnection { Application = VPNApplication.Cisco_AnyCode, Mode = VPNMode.DefaultInternet, Host = "vpn.example.test", UserName = "bob", Password = "s3cret" };
            Select(entry);
            Gui.ClickMenu(window, "Entry", "Open VPN");
            Assert.Equal(new[] { "--protocol=anyconnect --user=bob --passwd-on-stdin vpn.example.test", "stdin:s3cret" }, Log("openconnect", "stdin:s3cret"));
            Assert.True(VPNManager.IsOpened(entry));
            Gui.ClickMenu(window, "Entry", "Close VPN");
            Assert.False(VPNManager.IsOpened(entry));
        }

        [Fact]
        public void WebEntryOpensThroughWebBrowserManager()
        {
            var ui = ScriptedUIService.Install();
            var web = new Connection { Name = "intranet", ConnectionType = ConnectionType.WebBrowser, Host = "intranet.example.test:8443" };
            Select(web);
            Gui.ClickMenu(window, "Sessions", "Open");
            Assert.Equal(new[] { "https://intranet.example.test:8443/" }, Log("xdg-open"));
            Assert.True(OpenedConnectionManager.IsOpened(web));
            Gui.ClickMenu(window, "Sessions", "Close session");

            // An address that is not http(s) does not open.
            var ftp = new Connection { Name = "files", ConnectionType = ConnectionType.WebBrowser, Host = "ftp://files.example.test" };
            Select(ftp);
            Gui.ClickMenu(window, "Sessions", "Open");
            Assert.False(OpenedConnectionManager.IsOpened(ftp));
            Assert.Contains("ShowErrorMessage", ui.Shown);
        }

        [Fact]
        public void DownloadFaviconSavesTheSitesIconAsTheEntrysImage()
        {
            var ui = ScriptedUIService.Install();
            int port = PortManager.RandomPort(20000, 60000);
            byte[] png = Gui.Run(() => new Gdk.Pixbuf(Gdk.Colorspace.Rgb, true, 8, 16, 16).SaveToBuffer("png"));
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var requests = new List<string>();
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch { return; }
                    lock (requests)
                    {
                        requests.Add(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                    }

                    context.Response.ContentType = "image/png";
                    if (context.Request.HttpMethod == "GET")
                    {
                        context.Response.OutputStream.Write(png, 0, png.Length);
                    }

                    context.Response.Close();
                }
            });
            try
            {
                var web = new Connection { Name = "site", ConnectionType = ConnectionType.WebBrowser, Host = "http://127.0.0.1:" + port + "/app" };
                Select(web);
                Gui.ClickMenu(window, "Entry", "Download favicon");
                Assert.Contains("GET /favicon.ico", requests);
                Assert.NotNull(dataSource.Engine.Find(web.ID).Image);
                Assert.Equal((16, 16), Gui.Run(() => { var icon = ImageManager.GetSmallImage(dataSource.Engine.Find(web.ID)); return (icon.Width, icon.Height); }));
                Assert.Contains("<Image>", File.ReadAllText(dataSource.FileName));

                // Not a web entry: nothing is fetched.
                requests.Clear();
                Select(new Connection { Name = "rdp", ConnectionType = ConnectionType.RemoteDesktop, Host = "127.0.0.1" });
                Gui.ClickMenu(window, "Entry", "Download favicon");
                Assert.Empty(requests);
                Assert.Contains("ShowWarningMessage", ui.Shown);
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
