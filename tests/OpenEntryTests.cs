using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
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
    /// What opening an entry runs around its session: its events, the risky-event gate, the
    /// credentials of a linked credential entry and its vault, its private key. The client
    /// programs and xdotool are stand-ins first on PATH that record their arguments.
    /// </summary>
    public class OpenEntryTests : DataSourceTestBase
    {
        private readonly string bin;
        private readonly string path = Environment.GetEnvironmentVariable("PATH");

        public OpenEntryTests() : base(new XmlConnectionDataSource())
        {
            bin = Path.Combine(folder, "bin");
            Directory.CreateDirectory(bin);
            foreach (string name in new[] { "xfreerdp", "x-terminal-emulator", "xdotool" })
            {
                string stay = name == "xdotool" ? string.Empty : "while :; do sleep 30; done\n";
                File.WriteAllText(Path.Combine(bin, name), "#!/bin/sh\n{ for a in \"$@\"; do echo \"arg:$a\"; done; echo end; } >> \"$(dirname \"$0\")/" + name + ".log\"\n" + stay);
                Process.Start("chmod", "+x " + Path.Combine(bin, name)).WaitForExit();
            }

            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
        }

        public override void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", path);
            ConnectionManager.DataSourceSettings.RiskyEvents = RiskyEvents.Default;
            base.Dispose();
        }

        private string[] Log(string name, string until = "end")
        {
            string file = Path.Combine(bin, name + ".log");
            Assert.True(SpinWait.SpinUntil(() => File.Exists(file) && File.ReadAllText(file).Contains(until), 5000), name + " did not start");
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            return lines;
        }

        private static Connection Entry(ConnectionType type, string host)
        {
            return new Connection { Name = type + " " + Guid.NewGuid().ToString("N").Substring(0, 6), ConnectionType = type, Host = host };
        }

        /// <summary>
        /// Shows the entry alone in the window's tree, selects it and clicks Sessions > Open.
        /// </summary>
        private static void OpenFromMenu(MainWindow window, Connection entry)
        {
            Gui.Run(() =>
            {
                window.ShowEntries(new[] { entry });
                window.TreeStore.GetIterFirst(out var iter);
                window.TreeView.Selection.SelectIter(iter);
            });
            Gui.ClickMenu(window, "Sessions", "Open");
        }

        private static int Port(TcpListener listener) => ((IPEndPoint)listener.LocalEndpoint).Port;

        [Fact]
        public void EventsRunAroundTheSessionOpenedAndClosedFromTheMenu()
        {
            var ui = ScriptedUIService.Install();
            string dir = Path.Combine(folder, "out");
            Directory.CreateDirectory(dir);
            var tool = new Connection { Name = "Tool", ConnectionType = ConnectionType.SessionTool };
            tool.Tools.ConnectionType = SessionToolConnectionType.CommandLine;
            tool.Tools.Script = "echo \"tool $NAME$ $HOST$\" > " + dir + "/tool";

            var host = new TcpListener(IPAddress.Loopback, 0);
            var knocks = new[] { new TcpListener(IPAddress.Loopback, 0), new TcpListener(IPAddress.Loopback, 0) };
            host.Start();
            knocks.ToList().ForEach(k => k.Start());
            var knocked = knocks.Select(k => k.AcceptTcpClientAsync()).ToArray();
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                var packet = udp.ReceiveAsync();
                var entry = Entry(ConnectionType.SSHShell, "127.0.0.1");
                entry.HostPort = Port(host);
                var events = entry.Events;
                events.BeforeConnection = new ConnectionEventInfo { EventType = ConnectionEventType.CommandLine, CommandLine = "echo before > " + dir + "/cmd", WaitForExit = true };
                events.BeforeConnectionPromptMessage = "Mind the load";
                events.BeforeConnectionMessagePromptMode = EventMessagePromptMode.Inline;
                events.BeforeConnectionPowerOnMode = BeforeConnectionPowerOnMode.Enable;
                events.BeforeConnectionWOLMacAddress = "00:11:22:AA:BB:CC";
                events.BeforeConnectionWOLBroadcastAddress = "127.0.0.1";
                events.BeforeConnectionWOLPort = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
                events.BeforeConnectionPortKnocks = knocks.Select(Port).ToArray();
                events.AfterConnection = new ConnectionEventInfo { EventType = ConnectionEventType.Message, PromptMessage = "Connected" };
                events.AfterConnectionTypingMacroEnabled = true;
                events.AfterConnectionMode = AfterConnectionMacroMode.Inline;
                events.AfterConnectionTypingMacro = "ok";
                events.BeforeDisconnection = new ConnectionEventInfo { EventType = ConnectionEventType.Macro, MacroScriptConnectionID = tool.ID.ToString() };
                dataSource.Engine.Save(tool);
                dataSource.Engine.Save(entry);

                var window = Gui.Run(() => new MainWindow(ApplicationManager.ApplicationName));
                try
                {
                    OpenFromMenu(window, entry);

                    Assert.Contains("arg:" + Port(host), Log("x-terminal-emulator"));
                    Assert.Equal("before", File.ReadAllText(dir + "/cmd").Trim());
                    Assert.True(packet.Wait(5000));
                    Assert.Equal(102, packet.Result.Buffer.Length);
                    Assert.True(Task.WaitAll(knocked, 5000));
                    Assert.Contains("Mind the load", ui.Shown);
                    Assert.Contains("Connected", ui.Shown);
                    Assert.Equal(new[] { "arg:key", "arg:--clearmodifiers", "arg:U006F", "end", "arg:key", "arg:--clearmodifiers", "arg:U006B", "end" }, Log("xdotool", "U006B\nend"));

                    // Before the session closes, the tool runs with the entry's variables.
                    Gui.ClickMenu(window, "Sessions", "Close session");
                    Assert.True(Gui.WaitFor(() => File.Exists(dir + "/tool")));
                    Assert.Equal("tool " + entry.Name + " 127.0.0.1", File.ReadAllText(dir + "/tool").Trim());
                }
                finally
                {
                    Gui.Run(window.Destroy);
                    host.Stop();
                    knocks.ToList().ForEach(k => k.Stop());
                }
            }
        }

        [Fact]
        public void RiskyEventAsksFirstAndCancelStopsTheOpen()
        {
            ConnectionManager.DataSourceSettings.RiskyEvents = RiskyEvents.EnableByEntry;
            OptionManager.OptionExtension.EventHash = new EventHash[0];
            string file = Path.Combine(folder, "risky");
            var entry = Entry(ConnectionType.SSHShell, "box");
            entry.Events.BeforeConnection = new ConnectionEventInfo { EventType = ConnectionEventType.CommandLine, CommandLine = "echo ran > " + file, WaitForExit = true };

            var ui = ScriptedUIService.Install(DialogResult.Cancel);
            Assert.Null(ActionService.OpenConnection(entry, null));
            Assert.Contains("ShowYesNoCancelMessage", ui.Shown);
            Assert.False(File.Exists(file));
            Assert.False(File.Exists(Path.Combine(bin, "x-terminal-emulator.log")));

            ScriptedUIService.Install(DialogResult.No);
            var session = ActionService.OpenConnection(entry, null);
            Assert.True(File.Exists(file));
            Log("x-terminal-emulator");
            session.Close();
        }

        [Fact]
        public void LinkedCredentialEntryAndEachVaultGiveTheClientTheirCredentials()
        {
            PasswordManagerAccess.LocalStore.FileName = Path.Combine(folder, "store.json");
            File.WriteAllText(PasswordManagerAccess.LocalStore.FileName, @"{
 ""ZohoVault"": [ { ""Username"": ""bob"", ""Password"": ""pw2"", ""Passphrase"": ""phrase"", ""Accounts"": [ { ""Id"": ""Z1"", ""Username"": ""zoho-user"", ""Password"": ""zoho-pass"" } ] } ],
 ""LastPass"": [ { ""Username"": ""carl"", ""Password"": ""pw3"", ""Accounts"": [ { ""Id"": ""L2"", ""Username"": ""lp-user"", ""Password"": ""lp-pass"" } ] } ]
}");
            string vault = Path.Combine(folder, "vault.json");
            File.WriteAllText(vault, @"{ ""Password"": ""master"", ""Items"": [ { ""Uuid"": ""U1"", ""Username"": ""op-user"", ""Password"": ""op-pass"" } ] }");
            OptionManager.OptionExtension.PMProLocalTokens.Add(new PMProToken { ID = "T1", Token = Daldevel.RemoteDesktopManager.Utils.ObfuscationUtils.Obfuscate("tok-9", "PMProLocalToken") });

            // TeamPass, Password Manager Pro and CyberArk AIM on 127.0.0.1: each answers its item when asked with the
            // right key or token; TeamPass refuses another API key.
            using (var server = new LoopbackServer())
            {
                server.Answers["/api/index.php/read/items/7"] = (200, @"[ { ""login"": ""tp-user"", ""password"": ""tp-pass"" } ]");
                server.Answers["/restapi/json/v1/resources/getResourceIdAccountId"] = (200, @"{ ""operation"": { ""result"": { ""status"": ""Success"" }, ""Details"": { ""RESOURCEID"": ""11"", ""ACCOUNTID"": ""22"" } } }");
                server.Answers["/restapi/json/v1/resources/11/accounts/22/password"] = (200, @"{ ""operation"": { ""result"": { ""status"": ""Success"" }, ""Details"": { ""PASSWORD"": ""pm-pass"" } } }");
                server.Answers["/AIMWebService/api/Accounts"] = (200, @"{ ""Content"": ""ca-pass"", ""UserName"": ""ca-user"" }");
                server.Respond = request => (request.Url.AbsolutePath.StartsWith("/api/") && request.QueryString["apikey"] != "key1")
                    || (request.Url.AbsolutePath.StartsWith("/restapi") && request.Headers["AUTHTOKEN"] != "tok-9") ? (401, "{}") : ((int, string)?)null;
                var kinds = new List<(CredentialsConnection, string)>
                {
                    (new CredentialsConnection { CredentialType = CredentialResolverConnectionType.Daldevel, UserName = "linked", Password = "own" }, "linked own"),
                    (new CredentialsConnection { CredentialType = CredentialResolverConnectionType.OnePassword, OnePasswordDatabase = vault, OnePasswordDatabasePassword = "master", OnePasswordUuid = "U1" }, "op-user op-pass"),
                    (new CredentialsConnection { CredentialType = CredentialResolverConnectionType.ZohoVault, UserName = "bob", Password = "pw2", ZohoVaultPassphrase = "phrase", ZohoVaultAccountID = "Z1" }, "zoho-user zoho-pass"),
                    (new CredentialsConnection { CredentialType = CredentialResolverConnectionType.LastPass, UserName = "carl", Password = "pw3", LastPassAccountID = "L2" }, "lp-user lp-pass"),
                    (new CredentialsConnection { CredentialType = CredentialResolverConnectionType.TeamPass, TeamPassUrl = server.Url, TeamPassApiKey = "key1", TeamPassItemID = "7" }, "tp-user tp-pass"),
                    (new CredentialsConnection { CredentialType = CredentialResolverConnectionType.ManageEngine, PMProUrl = server.Url, PMProAuthToken = "T1", PMProResourceName = "web", PMProAccountName = "admin" }, "admin pm-pass"),
                    (new CredentialsConnection { CredentialType = CredentialResolverConnectionType.CyberArk, CyberArkAim = new CyberArkAimParameter { Url = server.Url, AppID = "RDM", Safe = "Main", ObjectName = "db" } }, "ca-user ca-pass"),
                    // Wrong vault passwords: each vault refuses, and the client gets no credentials.
                    (new CredentialsConnection { CredentialType = CredentialResolverConnectionType.LastPass, UserName = "carl", Password = "wrong", LastPassAccountID = "L2" }, "Invalid username or password."),
                    (new CredentialsConnection { CredentialType = CredentialResolverConnectionType.TeamPass, TeamPassUrl = server.Url, TeamPassApiKey = "wrong", TeamPassItemID = "7" }, "401 (Unauthorized)"),
                };

                foreach (var (credentials, expected) in kinds)
                {
                    var ui = ScriptedUIService.Install();
                    var credential = new Connection { Name = "Credential " + credentials.CredentialType, ConnectionType = ConnectionType.Credential, Credentials = credentials };
                    var entry = Entry(ConnectionType.RemoteDesktop, "linked.example.test");
                    entry.CredentialConnectionID = credential.ID.ToString();
                    dataSource.Engine.Save(credential);
                    dataSource.Engine.Save(entry);

                    // The client is closed once it has written what it was given.
                    var session = ActionService.OpenConnection(entry, null);
                    string[] args = Log("xfreerdp");
                    session.Close();
                    string[] pair = expected.Split(' ');
                    if (ui.Shown.Contains("ShowErrorMessage"))
                    {
                        Assert.Contains(ui.Shown, s => s != null && s.Contains(expected));
                        Assert.Equal(new[] { "arg:/v:linked.example.test:3389", "end" }, args);
                    }
                    else
                    {
                        Assert.Equal(new[] { "arg:/v:linked.example.test:3389", "arg:/u:" + pair[0], "arg:/p:" + pair[1], "end" }, args);
                    }
                }
            }

            OptionManager.OptionExtension.PMProLocalTokens.Clear();
        }

        [Fact]
        public void PrivateKeyOfTheLinkedCredentialEntryReachesSsh()
        {
            ScriptedUIService.Install();
            string key = Path.Combine(folder, "id_deploy");
            var credential = new Connection { Name = "Key", ConnectionType = ConnectionType.Credential };
            credential.Credentials.PrivateKeyType = PrivateKeyType.File;
            credential.Credentials.PrivateKeyPath = key;
            var entry = Entry(ConnectionType.SSHShell, "host");
            entry.Credentials.UserName = "deploy";
            entry.PrivateKeyConnectionID = credential.ID.ToString();
            dataSource.Engine.Save(credential);
            dataSource.Engine.Save(entry);

            var session = ActionService.OpenConnection(entry, null);
            Assert.Equal(new[] { "arg:-e", "arg:ssh", "arg:-i", "arg:" + key, "arg:deploy@host", "end" }, Log("x-terminal-emulator"));
            session.Close();
        }

        [Fact]
        public void WithNoKeyOfItsOwnAnEntryTakesItsCredentialEntrysKeyThenThePersonalOne()
        {
            ScriptedUIService.Install(new Func<Daldevel.RemoteDesktopManager.Services.ConnectionEditorParameters, object>(parameters =>
            {
                parameters.Connection.Credentials.PrivateKeyType = PrivateKeyType.File;
                parameters.Connection.Credentials.PrivateKeyPath = "/keys/mine";
                return new Daldevel.RemoteDesktopManager.Services.ConnectionEditorResult { Edited = true };
            }));
            var credential = new Connection { Name = "Deploy", ConnectionType = ConnectionType.Credential };
            credential.Credentials.CredentialType = CredentialResolverConnectionType.Daldevel;
            credential.Credentials.UserName = "deploy2";
            credential.Credentials.PrivateKeyType = PrivateKeyType.File;
            credential.Credentials.PrivateKeyPath = "/keys/deploy";
            var linked = Entry(ConnectionType.SSHShell, "host");
            linked.CredentialConnectionID = credential.ID.ToString();
            var plain = Entry(ConnectionType.SSHShell, "plain");
            plain.Credentials.UserName = "me";
            dataSource.Engine.Save(credential);
            dataSource.Engine.Save(linked);
            dataSource.Engine.Save(plain);

            var window = Gui.Run(() => new MainWindow(ApplicationManager.ApplicationName));
            try
            {
                Gui.ClickMenu(window, "Entry", "My private key");
                foreach (var (entry, expected) in new[] { (linked, "/keys/deploy deploy2@host"), (plain, "/keys/mine me@plain") })
                {
                    OpenFromMenu(window, entry);
                    try
                    {
                        Assert.Equal(new[] { "arg:-e", "arg:ssh", "arg:-i" }.Concat(expected.Split(' ').Select(a => "arg:" + a)).Append("end"), Log("x-terminal-emulator"));
                    }
                    finally
                    {
                        Gui.ClickMenu(window, "Sessions", "Close session");
                    }
                }
            }
            finally
            {
                Gui.Run(window.Destroy);
            }
        }
    }
}
