using System.Diagnostics;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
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
    /// The master password set from the File menu, the start-up lock of the real program, the
    /// certificate prompt of the update check, a synchronizer on a MariaDB data source, the online
    /// sign-in and the credits, each from the main window's menu.
    /// </summary>
    public class LockCertificateSyncTests : DataSourceTestBase
    {
        private MainWindow window;

        public LockCertificateSyncTests() : base(new XmlConnectionDataSource())
        {
        }

        public override void Dispose()
        {
            Gui.Run(() =>
            {
                Gui.UIService.MainWindow = null;
                window?.Destroy();
            });
            OptionManager.Options.ApplicationPassword = null;
            LockManager.IsLocked = false;
            UnsafeAdvancedEncryptionManager.Masterkey = null;
            base.Dispose();
        }

        [Fact]
        public void MasterPasswordSetFromTheMenuRekeysThePersonalFilesAndLocks()
        {
            ServiceContainer.Resolve<ILockService>().EnsureLockedIfNeeded();
            var credential = new Connection { ConnectionType = ConnectionType.Credential, Name = "mine" };
            credential.Credentials.UserName = "alice";
            TemplateManager.SaveMyPersonalCredentialTypeTemplate(credential);
            string file = Path.Combine(FileManager.LocalApplicationDirectory, "Credentials.rdt");
            Assert.Contains("alice", File.ReadAllText(file));
            MakeWindow();

            // Cancel changes nothing.
            var ui = ScriptedUIService.Install(new object[] { null });
            Gui.ClickMenu(window, "File", "Set master password");
            Assert.Null(OptionManager.Options.ApplicationPassword);

            ui.Answers.Enqueue("n3w pass");
            Gui.ClickMenu(window, "File", "Set master password");
            Assert.DoesNotContain("alice", File.ReadAllText(file));
            Assert.Equal("alice", TemplateManager.CreateMyPersonalCredentials().Credentials.UserName);
            Assert.Contains(OptionManager.Options.ApplicationPassword, File.ReadAllText(OptionManager.OptionFilePath));

            // Locked, a wrong password is refused and the right one opens the window again.
            ui.Answers.Enqueue("wrong");
            ui.Answers.Enqueue(false);
            ui.Answers.Enqueue("n3w pass");
            Gui.ClickMenu(window, "File", "Lock");
            Assert.Contains("ShowErrorMessage:The password is not valid.", ui.Calls);
            Assert.False(LockManager.IsLocked);
            Assert.True(Gui.Run(() => window.Visible));
            Assert.Equal("alice", TemplateManager.CreateMyPersonalCredentials().Credentials.UserName);
        }

        [Fact]
        public void CancelOnTheStartUpPromptEndsTheProgram()
        {
            using (var program = new LockedProgram())
            {
                Process first = program.Start();
                Process.Start("xdotool", "windowactivate --sync " + program.WaitForWindows(first, 1)[0]).WaitForExit();
                Process.Start("xdotool", "key Escape").WaitForExit();
                Assert.True(first.WaitForExit(15000), "the program did not end");
                Assert.False(File.Exists(program.Socket));
            }
        }

        [Fact]
        public void ASecondStartAgainstALockedInstanceShowsItsPromptNotItsWindow()
        {
            using (var program = new LockedProgram())
            {
                Process first = program.Start();
                program.WaitForWindows(first, 1);
                Process second = program.Start();
                Assert.True(second.WaitForExit(15000), "the second start did not end");
                Thread.Sleep(2000);

                // Only the prompt is shown: the main window with its entries stays hidden.
                Assert.Single(LockedProgram.Windows(first));
            }
        }

        [Fact]
        public void SelfSignedUpdateServerBringsTheCertificatePromptAndEachAnswerActs()
        {
            ServiceContainer.Register<IUIService>(Gui.UIService);
            MakeWindow();
            using (var server = new HttpsStandIn(folder, "Version=0.0.0.1\n"))
            {
                OptionManager.Options.UpdateRepositoryUri = server.Url;

                server.NewCertificate();
                Gui.ClickMenuLater(window, "File", "Check for updates");
                Respond("is not trusted", Gtk.ResponseType.No);
                Assert.Contains("Unable to check for updates", Respond("Unable to check", Gtk.ResponseType.Ok));

                // Accepted once: trusted until the program ends, not in the options.
                string once = server.NewCertificate();
                Gui.ClickMenuLater(window, "File", "Check for updates");
                Respond("is not trusted", Gtk.ResponseType.Ok);
                Respond("You have the latest version", Gtk.ResponseType.Ok);
                Gui.ClickMenuLater(window, "File", "Check for updates");
                Assert.Contains("You have the latest version", Respond("version", Gtk.ResponseType.Ok));
                Assert.DoesNotContain(once, OptionManager.Options.ApplicationKnownCertificates);

                string always = server.NewCertificate();
                Gui.ClickMenuLater(window, "File", "Check for updates");
                Respond("is not trusted", Gtk.ResponseType.Yes);
                Respond("You have the latest version", Gtk.ResponseType.Ok);
                Assert.Contains(always, File.ReadAllText(OptionManager.OptionFilePath));
            }
        }

        [Fact]
        public void SynchronizeOnAMariaDBDataSourceAddsTheEC2InstancesAndXmlStaysLicensed()
        {
            MakeWindow();
            var sync = new Connection { Name = "aws", ConnectionType = ConnectionType.Sync, Group = "Cloud" };
            sync.Sync.SyncType = SyncConnectionType.AmazonEC2;
            dataSource.Engine.Save(sync);

            // The local XML data source is not licensed for synchronizers.
            var ui = ScriptedUIService.Install();
            Select(sync);
            Gui.ClickMenu(window, "Entry", "Synchronize");
            Assert.Contains(ui.Calls, c => c.Contains("not supported by the current data source or edition"));

            var mariaDB = new MariaDBConnectionDataSource
            {
                Name = "MariaDB",
                Server = Environment.GetEnvironmentVariable("RDM_TEST_MARIADB_SERVER") ?? "127.0.0.1",
                Port = int.Parse(Environment.GetEnvironmentVariable("RDM_TEST_MARIADB_PORT") ?? "33306"),
                Database = Environment.GetEnvironmentVariable("RDM_TEST_MARIADB_DATABASE") ?? "rdm_tests",
                UserName = Environment.GetEnvironmentVariable("RDM_TEST_MARIADB_USER") ?? "rdm_tests",
                Password = Environment.GetEnvironmentVariable("RDM_TEST_MARIADB_PASSWORD") ?? "rdm-tests-password",
            };
            DataSourceManager.DataSource = mariaDB;
            Assert.True(ConnectionManager.IsLogged);
            ConnectionEngine engine = EngineCurrencyManager.DataSourceEngine;
            // The real dialogs, asked for by the synchronizer's worker thread.
            ServiceContainer.Register<IUIService>(Gui.UIService);
            using (var server = new CloudTests.Ec2StandIn(request => { }))
            {
                sync.AmazonEC2.ServiceUrl = server.Url;
                sync.AmazonEC2.AccessKey = "AKIDTEST";
                sync.AmazonEC2.SecretKey = "secret";
                engine.Save(sync);
                Select(sync);

                // While the GTK thread is busy, the worker makes no window of its own: it waits.
                Assert.False(Gui.Run(() =>
                {
                    Gui.FindMenuItem(window, new[] { "Entry", "Synchronize" }).Activate();
                    return SpinWait.SpinUntil(() => Gtk.Window.ListToplevels().Any(w => w.Title == MsgResources.Synchronizing), 2000);
                }));
                Respond(string.Format(BusinessResources.LogMessage_SyncAddedItemIDConnectionX, "win"), Gtk.ResponseType.Ok);
                Select(sync);
                Gui.ClickMenu(window, "Entry", "Synchronize");
                Respond(MsgResources.NoNewComputerFound, Gtk.ResponseType.Ok);
            }

            // The address answers nothing now: its error.
            Select(sync);
            Gui.ClickMenu(window, "Entry", "Synchronize");
            Assert.Contains("ConnectFailure", Respond(string.Empty, Gtk.ResponseType.Ok));
            Assert.True(Gui.WaitFor(() => !Gtk.Window.ListToplevels().Any(w => w.Visible && (w is Gtk.MessageDialog || w.Title == MsgResources.Synchronizing))));

            engine.Load();
            Connection[] added = engine.Connections.Where(c => c.CreationSource == sync.ID.ToString()).ToArray();
            try
            {
                Assert.Equal(new[] { "web", "win" }, added.Select(c => c.Name).OrderBy(n => n));
            }
            finally
            {
                foreach (Connection c in added.Concat(new[] { sync }))
                {
                    engine.Delete(c);
                }
            }
        }

        [Fact]
        public void OnlineSignInFromTheHelpMenuShowsTheRefusal()
        {
            MakeWindow();
            var ui = ScriptedUIService.Install();
            Gui.ClickMenu(window, "Help", "Sign in to the online account");
            Assert.Contains(ui.Calls, c => c.StartsWith("ShowErrorMessage:The online account server") && c.EndsWith("cannot be reached."));
            Assert.False(CloudManager.IsLogged);
        }

        [Fact]
        public void CreditsShowATextForEveryComponent()
        {
            MakeWindow();
            Gui.ClickMenuLater(window, "Help", "Credits");
            var empty = new List<string>();
            Assert.True(Gui.WaitFor(() =>
            {
                var dialog = Gtk.Window.ListToplevels().OfType<Gtk.Dialog>().FirstOrDefault(d => d.Visible && d.Title == "Credits");
                if (dialog == null)
                {
                    return false;
                }

                var list = All<Gtk.ComboBoxText>(dialog).Single();
                var text = All<Gtk.TextView>(dialog).Single();
                for (var i = 0; i < OpenSourceManager.OpenSourceLicenses.Length; i++)
                {
                    list.Active = i;
                    if (string.IsNullOrWhiteSpace(text.Buffer.Text))
                    {
                        empty.Add(OpenSourceManager.OpenSourceLicenses[i].Name);
                    }
                }

                dialog.Respond(Gtk.ResponseType.Close);
                return true;
            }));
            Assert.Empty(empty);
        }

        private static IEnumerable<T> All<T>(Gtk.Widget widget)
        {
            IEnumerable<Gtk.Widget> children = widget is Gtk.Container container ? container.Children : new Gtk.Widget[0];
            return (widget is T self ? new[] { self } : new T[0]).Concat(children.SelectMany(All<T>));
        }

        private void MakeWindow()
        {
            window = Gui.Run(() => Gui.UIService.MainWindow = new MainWindow(ApplicationManager.ApplicationName));
            Gui.Run(() => window.ShowAll());
        }

        private void Select(Connection entry)
        {
            Gui.Run(() =>
            {
                // The tree is filled again by what the data source's change left pending first.
                ApplicationManager.DoEvents();
                window.ShowEntries(EngineCurrencyManager.DataSourceEngine.Connections);
                window.TreeStore.Foreach((model, path, iter) =>
                {
                    if ((string)model.GetValue(iter, 2) == entry.ID.ToString())
                    {
                        window.TreeView.Selection.SelectIter(iter);
                    }

                    return false;
                });
            });
        }

        /// <summary>
        /// Answers the message dialog whose text holds part, once it shows; gives its text.
        /// </summary>
        private static string Respond(string part, Gtk.ResponseType response)
        {
            string text = null;
            Assert.True(Gui.WaitFor(() =>
            {
                var dialog = Gtk.Window.ListToplevels().OfType<Gtk.MessageDialog>().FirstOrDefault(d => d.Visible && d.Text.Contains(part));
                if (dialog == null)
                {
                    return false;
                }

                text = dialog.Text;
                dialog.Respond(response);
                return true;
            }, 20000), "no dialog with " + part);
            return text;
        }

        /// <summary>
        /// The real program in a home of its own whose options hold a master password, with its
        /// own runtime folder for the single-instance socket.
        /// </summary>
        private sealed class LockedProgram : IDisposable
        {
            private readonly string home = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            private readonly List<Process> processes = new List<Process>();

            public LockedProgram()
            {
                string previous = OptionManager.ConfigurationFolder;
                OptionManager.ConfigurationFolder = Path.Combine(home, ".config", "Daldevel", "RemoteDesktopManager");
                OptionManager.LoadOptions();
                LockManager.SaveApplicationLogon("pw");
                OptionManager.ConfigurationFolder = previous;
                OptionManager.LoadOptions();
                Directory.CreateDirectory(Path.Combine(home, "run"));
            }

            public string Socket => Path.Combine(home, "run", $"DaldevelRemoteDesktopManager-{Environment.UserName}.socket");

            public Process Start()
            {
                var start = new ProcessStartInfo("mono", $"\"{typeof(Program).Assembly.Location}\"") { UseShellExecute = false };
                start.EnvironmentVariables["HOME"] = home;
                start.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(home, ".config");
                start.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(home, ".local", "share");
                start.EnvironmentVariables["XDG_RUNTIME_DIR"] = Path.Combine(home, "run");
                var process = Process.Start(start);
                processes.Add(process);
                return process;
            }

            /// <summary>
            /// The shown windows of the process, once there are count of them.
            /// </summary>
            public string[] WaitForWindows(Process process, int count)
            {
                string[] windows = new string[0];
                for (var i = 0; i < 100 && windows.Length != count; i++)
                {
                    Thread.Sleep(200);
                    windows = Windows(process);
                }

                Assert.Equal(count, windows.Length);
                Thread.Sleep(500);
                return windows;
            }

            public static string[] Windows(Process process)
            {
                using (var search = Process.Start(new ProcessStartInfo("xdotool", $"search --onlyvisible --pid {process.Id}") { UseShellExecute = false, RedirectStandardOutput = true }))
                {
                    string found = search.StandardOutput.ReadToEnd();
                    search.WaitForExit();
                    return found.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                }
            }

            public void Dispose()
            {
                foreach (Process process in processes.Where(p => !p.HasExited))
                {
                    process.Kill();
                    process.WaitForExit(5000);
                }

                Directory.Delete(home, true);
            }
        }

        /// <summary>
        /// A loopback HTTPS server answering every request with the same text, under a
        /// self-signed certificate made with openssl that can be renewed between requests.
        /// </summary>
        private sealed class HttpsStandIn : IDisposable
        {
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            private readonly string folder;
            private X509Certificate2 certificate;

            public HttpsStandIn(string folder, string body)
            {
                this.folder = Directory.CreateDirectory(Path.Combine(folder, "https")).FullName;
                listener.Start();
                Url = $"https://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/version.txt";
                new Thread(() =>
                {
                    while (true)
                    {
                        TcpClient client;
                        try
                        {
                            client = listener.AcceptTcpClient();
                        }
                        catch (Exception)
                        {
                            return;
                        }

                        try
                        {
                            using (client)
                            using (var ssl = new SslStream(client.GetStream()))
                            {
                                ssl.AuthenticateAsServer(certificate, false, System.Security.Authentication.SslProtocols.Tls12, false);
                                var reader = new StreamReader(ssl);
                                while (!string.IsNullOrEmpty(reader.ReadLine()))
                                {
                                }

                                byte[] answer = Encoding.ASCII.GetBytes($"HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n{body}");
                                ssl.Write(answer, 0, answer.Length);
                            }
                        }
                        catch (Exception)
                        {
                            // A client that refused the certificate.
                        }
                    }
                }) { IsBackground = true }.Start();
            }

            public string Url { get; }

            /// <summary>
            /// Serves a new self-signed certificate from now on; gives its thumbprint.
            /// </summary>
            public string NewCertificate()
            {
                string key = Path.Combine(folder, "key.pem"), cert = Path.Combine(folder, "cert.pem"), pfx = Path.Combine(folder, "cert.pfx");
                OpenSsl($"req -x509 -newkey rsa:2048 -nodes -keyout \"{key}\" -out \"{cert}\" -days 2 -subj /CN=localhost");
                OpenSsl($"pkcs12 -export -inkey \"{key}\" -in \"{cert}\" -out \"{pfx}\" -passout pass:x -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1");
                certificate = new X509Certificate2(pfx, "x");
                return certificate.Thumbprint;
            }

            public void Dispose() => listener.Stop();

            private static void OpenSsl(string arguments)
            {
                using (var process = Process.Start(new ProcessStartInfo("openssl", arguments) { UseShellExecute = false, RedirectStandardError = true }))
                {
                    process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    Assert.Equal(0, process.ExitCode);
                }
            }
        }
    }
}
