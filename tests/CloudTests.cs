using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The online account (refused by the cloud stand-in, so the program goes offline), the credits
    /// list with its licence texts, and the Amazon EC2 synchronizer against a loopback EC2 stand-in.
    /// </summary>
    public class CloudTests : DataSourceTestBase
    {
        public CloudTests() : base(new EnterpriseXmlDataSource())
        {
        }

        public override void Dispose()
        {
            CloudManager.DisableGoOfflineFromLucidLogin = false;
            base.Dispose();
        }

        [Fact]
        public void OnlineSignInIsRefusedAndTheProgramGoesOffline()
        {
            var ui = ScriptedUIService.Install();
            dataSource.Engine.Save(new Connection { Name = "srv", ConnectionType = ConnectionType.SSHShell });
            dataSource.Offline.AllowOffline = true;
            OfflineManager.Save(dataSource);
            IRDMOService service = new RDMOService();

            // With a local copy, a refused sign-in takes the program offline on it, silently.
            Assert.False(service.Login(false, true));
            Assert.False(service.IsLogged);
            Assert.Null(service.WebProxy);
            Assert.True(OfflineManager.IsOffline);
            Assert.Equal("srv", Assert.Single(dataSource.Engine.Connections).Name);
            Assert.Empty(ui.Shown);

            // Backups need the account: nothing is listed or restored, and a backup fails with a message.
            Assert.Empty(service.GetBackupHistory("Local"));
            Assert.Null(service.Restore("Local", 1));
            Assert.False(service.Backup(dataSource, "<Connections />", 1, 1, true).Success);
            Assert.Equal(nameof(IUIService.ShowErrorMessage), ui.Shown.First());
            Assert.False(service.SendSchemaMessage("<schema />"));

            // With going offline turned off, a later sign-in tells the user instead.
            OfflineManager.GoOnline();
            ui.Shown.Clear();
            service.DisableGoOfflineFromLucidLogin = true;
            Assert.False(service.Login(true, false));
            Assert.False(OfflineManager.IsOffline);
            Assert.Equal(nameof(IUIService.ShowErrorMessage), Assert.Single(ui.Shown.Where((s, i) => i % 2 == 0)));
        }

        [Fact]
        public void CreditsListTheComponentsWithTheirLicenceTexts()
        {
            OpenSourceLicense[] licenses = OpenSourceManager.OpenSourceLicenses;

            Assert.Contains(licenses, l => l.Name == "Amazon Web Services SDK" && l.LicenseName == "Apache License v2.0");
            foreach (OpenSourceLicense license in licenses.Where(l => !string.IsNullOrEmpty(l.LicenseFileName) && !l.LicenseFileName.StartsWith("http")))
            {
                Assert.False(string.IsNullOrEmpty(license.GetLicenseText()), license.LicenseFileName);
            }

            Assert.Contains("Permission is hereby granted", licenses.First(l => l.Name == "JSON.Net").GetLicenseText());
            Assert.Contains("Apache License", licenses.First(l => l.Name == "RestSharp").GetLicenseText());
            Assert.Contains("GNU LIBRARY GENERAL PUBLIC LICENSE", licenses.First(l => l.Name == "GtkSharp").GetLicenseText());
            Assert.Null(licenses.First(l => l.Name == "SQLite .NET").GetLicenseText());
            Assert.Null(licenses.First(l => l.Name == "OpenSSH Parser").GetLicenseText());
        }

        [Fact]
        public void EC2SynchronizerTurnsTheInstancesIntoEntries()
        {
            var ui = ScriptedUIService.Install();
            var sync = new Connection { Name = "aws", ConnectionType = ConnectionType.Sync, Group = "Cloud" };
            sync.Sync.SyncType = SyncConnectionType.AmazonEC2;
            var changed = new Connection { Name = "old", Host = "old.host", ConnectionType = ConnectionType.SSHShell, CreationSource = sync.ID.ToString(), SyncItemID = "i-linux" };
            var gone = new Connection { Name = "gone", ConnectionType = ConnectionType.SSHShell, CreationSource = sync.ID.ToString(), SyncItemID = "i-gone" };
            var manual = new Connection { Name = "manual", ConnectionType = ConnectionType.SSHShell, SyncItemID = "i-other" };
            foreach (var c in new[] { changed, gone, manual })
            {
                dataSource.Engine.Save(c);
            }

            string body = null;
            using (var server = new Ec2StandIn(request => body = request))
            {
                sync.AmazonEC2.ServiceUrl = server.Url;
                sync.AmazonEC2.AccessKey = "AKIDTEST";
                sync.AmazonEC2.SecretKey = "secret";
                dataSource.Engine.Save(sync);

                SyncTypeManager.Synchronize(sync);
                Assert.True(SpinWait.SpinUntil(() => ui.Shown.Contains(nameof(IUIService.ShowSyncResult)), 20000), string.Join("|", ui.Shown));
            }

            Assert.Contains("Action=DescribeInstances", body);
            dataSource.Engine.Load();
            Connection windows = dataSource.Engine.FindByName("win");
            Assert.Equal(ConnectionType.RDPConfigured, windows.ConnectionType);
            Assert.Equal("ec2-1-2-3-4.compute.example", windows.Host);
            Assert.Equal("Cloud", windows.Group);
            Assert.Equal("i-win", windows.SyncItemID);
            Connection linux = dataSource.Engine.FindByName("web");
            Assert.Equal(changed.ID, linux.ID);
            Assert.Equal("10.0.0.2", linux.Host);
            Assert.Null(dataSource.Engine.FindByName("gone"));
            Assert.NotNull(dataSource.Engine.FindByName("manual"));
            Assert.Null(dataSource.Engine.FindByName("i-dead"));
        }

        /// <summary>
        /// A loopback EC2 endpoint answering DescribeInstances with a Windows instance (public DNS),
        /// a Linux one (private address only) and a terminated one.
        /// </summary>
        internal class Ec2StandIn : IDisposable
        {
            private const string Response = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<DescribeInstancesResponse xmlns=""http://ec2.amazonaws.com/doc/2016-11-15/"">
  <requestId>r1</requestId>
  <reservationSet>
    <item>
      <reservationId>r-1</reservationId>
      <ownerId>123456789012</ownerId>
      <instancesSet>
        <item><instanceId>i-win</instanceId><instanceState><code>16</code><name>running</name></instanceState><privateIpAddress>10.0.0.1</privateIpAddress><dnsName>ec2-1-2-3-4.compute.example</dnsName><ipAddress>1.2.3.4</ipAddress><platform>windows</platform><tagSet><item><key>Name</key><value>win</value></item></tagSet></item>
        <item><instanceId>i-linux</instanceId><instanceState><code>16</code><name>running</name></instanceState><privateIpAddress>10.0.0.2</privateIpAddress><tagSet><item><key>Name</key><value>web</value></item></tagSet></item>
      </instancesSet>
    </item>
    <item>
      <reservationId>r-2</reservationId>
      <ownerId>123456789012</ownerId>
      <instancesSet>
        <item><instanceId>i-dead</instanceId><instanceState><code>48</code><name>terminated</name></instanceState></item>
      </instancesSet>
    </item>
  </reservationSet>
</DescribeInstancesResponse>";

            private readonly HttpListener listener = new HttpListener();

            public Ec2StandIn(Action<string> onRequest)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Url = "http://127.0.0.1:" + port + "/";
                listener.Prefixes.Add(Url);
                listener.Start();
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext context = listener.GetContext();
                            using (var reader = new StreamReader(context.Request.InputStream))
                            {
                                onRequest(reader.ReadToEnd());
                            }

                            byte[] bytes = Encoding.UTF8.GetBytes(Response);
                            context.Response.ContentType = "text/xml;charset=UTF-8";
                            context.Response.ContentLength64 = bytes.Length;
                            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                            context.Response.Close();
                        }
                    }
                    catch (Exception)
                    {
                        // The listener was stopped.
                    }
                }) { IsBackground = true }.Start();
            }

            public string Url { get; }

            public void Dispose()
            {
                listener.Close();
            }
        }
    }
}
