using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;
using Tmds.DBus;
using Connection = Daldevel.RemoteDesktopManager.Business.Connection;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The notification server's side of org.freedesktop.Notifications, as the tests' own server.
    /// </summary>
    [DBusInterface("org.freedesktop.Notifications")]
    public interface INotificationServer : IDBusObject
    {
        Task<uint> NotifyAsync(string appName, uint replacesId, string appIcon, string summary, string body, string[] actions, IDictionary<string, object> hints, int expireTimeout);

        Task<IDisposable> WatchNotificationClosedAsync(Action<(uint id, uint reason)> handler);
    }

    /// <summary>
    /// Desktop notifications over a session D-Bus, the status bar, ping and port checks, RDP
    /// conversions and the program's folders.
    /// </summary>
    public class NotificationTests
    {
        /// <summary>
        /// Records every Notify call that reaches it and can send NotificationClosed.
        /// </summary>
        public class NotificationServer : INotificationServer
        {
            public ConcurrentQueue<(uint replacesId, string appIcon, string summary, string body, IDictionary<string, object> hints)> Received { get; } = new ConcurrentQueue<(uint, string, string, string, IDictionary<string, object>)>();

            public uint LastId { get; private set; }

            public Action<(uint id, uint reason)> Closed { get; private set; }

            public ObjectPath ObjectPath => new ObjectPath("/org/freedesktop/Notifications");

            public Task<uint> NotifyAsync(string appName, uint replacesId, string appIcon, string summary, string body, string[] actions, IDictionary<string, object> hints, int expireTimeout)
            {
                Received.Enqueue((replacesId, appIcon, summary, body, hints));
                return Task.FromResult(replacesId != 0 ? replacesId : ++LastId);
            }

            public Task<IDisposable> WatchNotificationClosedAsync(Action<(uint id, uint reason)> handler)
            {
                Closed = handler;
                return Task.FromResult<IDisposable>(new CancellationTokenSource());
            }
        }

        private static readonly Lazy<NotificationServer> server = new Lazy<NotificationServer>(() =>
        {
            var connection = new Tmds.DBus.Connection(Address.Session);
            connection.ConnectAsync().Wait();
            var notificationServer = new NotificationServer();
            connection.RegisterObjectAsync(notificationServer).Wait();
            connection.RegisterServiceAsync("org.freedesktop.Notifications").Wait();
            return notificationServer;
        });

        private static (uint replacesId, string appIcon, string summary, string body, IDictionary<string, object> hints) Next(NotificationServer notificationServer)
        {
            var end = DateTime.Now.AddSeconds(10);
            while (DateTime.Now < end)
            {
                if (notificationServer.Received.TryDequeue(out var received))
                {
                    return received;
                }

                Thread.Sleep(50);
            }

            throw new TimeoutException("no notification arrived");
        }

        [Fact]
        public void NotificationsReachTheDesktopServerAndReplaceTheLastOneUntilItCloses()
        {
            ServiceContainer.Register<Daldevel.RemoteDesktopManager.Kernel.IUIService>(Gui.UIService);
            var notificationServer = server.Value;
            var image = (Daldevel.Drawing.Image)new Gdk.Pixbuf(Gdk.Colorspace.Rgb, true, 8, 16, 16);

            TrayNotifierManager.ShowStatusToolTip("Title", "Body text", image);
            var first = Next(notificationServer);
            Assert.Equal(("Title", "Body text", "com.daldevel.remotedesktopmanager"), (first.summary, first.body, first.appIcon));
            uint id = first.replacesId != 0 ? first.replacesId : notificationServer.LastId;
            Assert.Equal((byte)OptionManager.Options.NotificationUrgency, Convert.ToByte(first.hints["urgency"]));
            // The 16-px image arrives scaled to 256 px: width, height, rowstride, alpha, bits, channels, bytes.
            var imageData = first.hints["image-data"];
            var fields = imageData as object[] ?? imageData.GetType().GetFields().Select(f => f.GetValue(imageData)).ToArray();
            Assert.Equal(new object[] { 256, 256, 1024, true, 8, 4 }, fields.Take(6).ToArray());
            Assert.Equal(1024 * 256, ((byte[])fields[6]).Length);

            // The next one replaces it; once the server says it closed, a new one is asked for.
            new TrayNotifierService().ShowStatusToolTip("Second", "Again", null);
            var second = Next(notificationServer);
            Assert.Equal(("Second", id), (second.summary, second.replacesId));
            notificationServer.Closed((id, 2u));
            Thread.Sleep(500);
            TrayNotifierManager.ShowStatusToolTip("Third", "New", (Daldevel.Drawing.Image)null);
            Assert.Equal(0u, Next(notificationServer).replacesId);
        }

        [Fact]
        public void TheUnregisteredProgramGetsTheTrialNotificationWithThePurchaseLink()
        {
            _ = Gui.UIService;
            var notificationServer = server.Value;
            Assert.False(RegistrationManager.IsRegistered);

            TrayNotifierManager.NotifyTrial();
            var trial = Next(notificationServer);
            Assert.StartsWith("<a href=\"" + ApplicationManager.Descriptor.WebSiteBuy + "?utm_source=", trial.body);
            Assert.Contains("utm_campaign=Taskbar", trial.body);
            Assert.Contains(string.Format(Daldevel.RemoteDesktopManager.Properties.MsgResources.TrialExpireInXDaysTrayNotifier, 0), trial.body);
        }

        [Fact]
        public void ATimedStatusMessageShowsInTheStatusBarAndClears()
        {
            var ui = Gui.UIService;
            ServiceContainer.Register<Daldevel.RemoteDesktopManager.Kernel.IUIService>(ui);
            var window = Gui.Run(() => ui.MainWindow = new Daldevel.RemoteDesktopManager.UI.MainWindow(ApplicationManager.ApplicationName));
            string Shown() => ((Gtk.Label)((Gtk.Container)window.StatusBar.MessageArea).Children[0]).Text;
            try
            {
                StatusNotificationManager.ShowTimedStatusNotification("Connected to host", 1);
                Assert.Equal("Connected to host", Gui.Run(Shown));
                Assert.True(Gui.WaitFor(() => Shown() == string.Empty, 5000));
            }
            finally
            {
                Gui.Run(() => { ui.MainWindow = null; window.Destroy(); });
            }
        }

        [Fact]
        public void PingAndPortChecksSeeWhatIsUpAndWhatIsDown()
        {
            var service = new PingService();
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int open = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            int closed = open;
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            open = ((IPEndPoint)listener.LocalEndpoint).Port;
            try
            {
                Assert.True(service.IsOnline(new IsOnlineParameter { Host = "127.0.0.1", Port = open, Method = PingConnectionMethod.Socket }));
                Assert.False(service.IsOnline(new IsOnlineParameter { Host = "127.0.0.1", Port = closed, Method = PingConnectionMethod.Socket }));
                Assert.True(service.IsOnline(new IsOnlineParameter { Host = "127.0.0.1", Method = PingConnectionMethod.Icmp }));
                Assert.False(service.IsOnline(new IsOnlineParameter { Host = "", Method = PingConnectionMethod.Icmp }));

                var connection = new Connection { Host = "no-such-host.invalid", HostPort = open };
                Assert.Equal("127.0.0.1", service.IsOnlineAlternateHostList(connection, new[] { "127.0.0.1" }, PingConnectionMethod.Socket));
                Assert.Equal("127.0.0.1", service.ResolveHostIP("localhost"));
                Assert.Equal(string.Empty, service.ResolveHostIP("no-such-host.invalid"));
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void RdpConversionsAndKeyboardLayouts()
        {
            var service = new RDPService();
            Assert.Equal("TERMSRV/server1", service.BuildCredentialTarget("server1"));
            Assert.Equal(2u, service.GetAuthentificationLevelIntValue(service.GetAuthenticationLevel(2)));
            Assert.Equal(0x409, service.GetKeyboardLayoutId("00000409"));
            Assert.Equal("French", service.GetKeyboardLayoutName("0000040c"));
            Assert.Equal(string.Empty, service.GetKeyboardLayoutName("nope"));
            var table = service.GetKeyboardLayoutDataTable();
            Assert.Contains(table.Rows.Cast<System.Data.DataRow>(), r => (string)r["ID"] == "00000409" && (string)r["Name"] == "English (United States)");
            Assert.Equal(Core.ClientSpec.FreeRDP, service.ToClientProtocolSpec(RDPClientSpec.FreeRDP));
        }

        [Fact]
        public void FileServiceFoldersFollowTheUsersXdgFoldersAndFilesAreWrittenThere()
        {
            var service = new FileService();
            string data = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Assert.Equal(OptionManager.ConfigurationFolder, service.ApplicationDataDirectory);
            Assert.Equal(OptionManager.OptionFilePath, service.CurrentOptionFileName);
            Assert.Equal(Path.Combine(data, "Daldevel", "RemoteDesktopManager"), service.LocalApplicationDirectory);
            Assert.StartsWith(service.LocalApplicationDirectory, service.OfflineDataDirectory);

            string rdp = Path.Combine(service.TempDirectory, "sub", "host.RDP");
            service.WriteAllText(rdp, "full address:s:host\r\n");
            Assert.Equal("full address:s:host\r\n", File.ReadAllText(rdp));
            Assert.True(service.IsRDPConfigurationFile(rdp));
            Assert.False(service.IsVNCConfigurationFile(rdp));
            Assert.Equal("application/x-rdp", service.GetMIMEType(rdp));
            Assert.Equal("d41d8cd98f00b204e9800998ecf8427e", service.GetFileMD5Hash(CreateEmpty(service)));
            Assert.Equal("abcd.txt", service.ReduceFileNameToSizeX("abcdefgh.txt", 8));
            Assert.Equal("a_b", service.ReplaceInvalidChars("a/b"));
        }

        [Fact]
        public void SubConnectionsFollowTheDataSourceSettingAndAreAllowedByDefault()
        {
            var settings = ConnectionManager.DataSourceSettings;
            var previous = settings.AllowSubConnection;
            try
            {
                settings.AllowSubConnection = DefaultBoolean.False;
                Assert.False(SubConnectionManager.IsSupported);
                settings.AllowSubConnection = DefaultBoolean.Default;
                Assert.True(SubConnectionManager.IsSupported);
            }
            finally
            {
                settings.AllowSubConnection = previous;
            }
        }

        private static string CreateEmpty(FileService service)
        {
            string file = Path.Combine(service.TempDirectory, "empty");
            File.WriteAllText(file, string.Empty);
            return file;
        }
    }
}
