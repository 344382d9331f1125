using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using Daldevel.RemoteDesktopManager.Client.RPC;
using Daldevel.RemoteDesktopManager.Managers;
using Xunit;

namespace Tests
{
    public class ApplicationTests
    {
        /// <summary>
        /// Serves one HTTPS answer per connection on 127.0.0.1 with a new self-signed certificate.
        /// </summary>
        private sealed class SelfSignedServer : IDisposable
        {
            private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);

            public SelfSignedServer()
            {
                var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
                Openssl($"req -x509 -newkey rsa:2048 -nodes -keyout key.pem -out cert.pem -days 1 -subj /CN=127.0.0.1/O={Guid.NewGuid():N}", folder);
                Openssl("pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg SHA1 -inkey key.pem -in cert.pem -out cert.pfx -passout pass:x", folder);
                Certificate = new X509Certificate2(Path.Combine(folder, "cert.pfx"), "x");

                listener.Start();
                Task.Run(Serve);
            }

            public X509Certificate2 Certificate { get; }

            private static void Openssl(string arguments, string folder)
            {
                using (var process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("openssl", arguments) { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardError = true }))
                {
                    process.StandardError.ReadToEnd();
                    process.WaitForExit();
                }
            }

            public string Url => $"https://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/";

            public void Dispose() => listener.Stop();

            private async Task Serve()
            {
                while (true)
                {
                    TcpClient client;
                    try { client = await listener.AcceptTcpClientAsync(); }
                    catch (Exception) { return; }

                    _ = Task.Run(() =>
                    {
                        try
                        {
                            using (client)
                            using (var ssl = new SslStream(client.GetStream()))
                            {
                                ssl.AuthenticateAsServer(Certificate);
                                var buffer = new byte[4096];
                                ssl.Read(buffer, 0, buffer.Length);
                                var answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok");
                                ssl.Write(answer, 0, answer.Length);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    });
                }
            }
        }

        private static bool Get(string url)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.KeepAlive = false;
                request.Timeout = 20000;
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch (WebException)
            {
                return false;
            }
        }

        [Fact]
        public void SelfSignedCertificateIsAcceptedOnceRememberedOrRejected()
        {
            var ui = ScriptedUIService.Install(DialogResult.No, DialogResult.OK, DialogResult.Yes);
            OptionManager.Options.IgnoreApplicationCertificateErrors = false;
            using (var rejected = new SelfSignedServer())
            using (var acceptedOnce = new SelfSignedServer())
            using (var remembered = new SelfSignedServer())
            {
                // Handshakes run on worker threads; the prompt reaches the UI through the GTK loop.
                Assert.False(Task.Run(() => Get(rejected.Url)).Result);
                Assert.True(Task.Run(() => Get(acceptedOnce.Url)).Result);
                Assert.True(Task.Run(() => Get(acceptedOnce.Url)).Result);
                Assert.True(Task.Run(() => Get(remembered.Url)).Result);

                Assert.Equal(3, ui.Shown.Count(s => s == "ShowCertificatePrompt"));
                Assert.Contains(remembered.Certificate.Thumbprint, OptionManager.Options.ApplicationKnownCertificates);
                Assert.DoesNotContain(acceptedOnce.Certificate.Thumbprint, OptionManager.Options.ApplicationKnownCertificates);
            }
        }

        [Fact]
        public void InstallIdIsRenewedWhenItsHashDoesNotMatchThisMachine()
        {
            OptionManager.OptionExtension.InstallationID = "copied-from-elsewhere";
            OptionManager.OptionExtension.InstallationIDHash = "not its hash";

            var id = ApplicationManager.ApplicationInstallUniqueID;

            Assert.NotEqual("copied-from-elsewhere", id);
            Assert.True(Guid.TryParse(id, out _));
            using (var sha = SHA512.Create())
            {
                var hash = string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(id + Environment.MachineName)).Select(b => b.ToString("X2")));
                Assert.Equal(hash, OptionManager.OptionExtension.InstallationIDHash);
            }

            Assert.Same(id, ApplicationManager.ApplicationInstallUniqueID);
        }

        [Fact]
        public void VersionAndMemoryTexts()
        {
            Assert.Equal(SystemManager.AssemblyVersion, ApplicationManager.Version);
            Assert.Contains(SystemManager.CurrentMemoryUsage.ToString(), ApplicationManager.MemoryUsageText);
            Assert.Matches(@"\d\d:\d\d:\d\d", ApplicationManager.RunningSinceText);
            Assert.Equal("Daldevel Remote Desktop Manager", ApplicationManager.ApplicationName);
        }

        [Fact]
        public void ASecondStartHandsItsArgumentsToTheRunningInstance()
        {
            RDMCommunicator.SocketPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".socket");
            var received = new BlockingCollectionOf();
            Assert.False(RDMCommunicator.IsOtherInstanceRunning);

            RDMCommunicator.StartListening(received.Add);
            try
            {
                Assert.True(RDMCommunicator.IsOtherInstanceRunning);
                Assert.True(ApplicationManager.OpenOtherInstance(new[] { "--open", "entry name" }));
                Assert.Equal(new[] { "--open", "entry name" }, received.Take());
            }
            finally
            {
                RDMCommunicator.StopListening();
            }

            Assert.False(RDMCommunicator.IsOtherInstanceRunning);
        }

        private class BlockingCollectionOf : System.Collections.Concurrent.BlockingCollection<string[]>
        {
            public new void Add(string[] item)
            {
                // The probe connection of IsOtherInstanceRunning hands over nothing.
                if (item.Length > 0)
                {
                    base.Add(item);
                }
            }

            public new string[] Take()
            {
                Assert.True(TryTake(out var item, 10000));
                return item;
            }
        }
    }
}
