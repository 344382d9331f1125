using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.Options;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The entries' connection events: the risky-event gate, each event kind, Wake-on-LAN and
    /// port knocking against listeners on 127.0.0.1.
    /// </summary>
    public class EventTests
    {
        private static Connection Entry(ConnectionEventType type, string value)
        {
            var info = new ConnectionEventInfo { EventType = type, CommandLine = value, ScriptFileName = value, PromptMessage = value, CopyToClipboard = value, WaitForExit = true };
            var connection = new Connection { Name = "Server", Host = "127.0.0.1" };
            connection.Events.BeforeConnection = info;
            connection.Events.AfterDisconnection = info.Clone();
            return connection;
        }

        [Fact]
        public void RiskyEventGateApprovesRemembersAndRefuses()
        {
            ConnectionManager.DataSourceSettings.RiskyEvents = RiskyEvents.EnableByEntry;
            OptionManager.OptionExtension.EventHash = new EventHash[0];
            var service = new EventService();
            var entry = Entry(ConnectionEventType.CommandLine, "true");
            Assert.True(service.ContainsRiskyEvent(entry));
            Assert.False(service.ContainsRiskyEvent(Entry(ConnectionEventType.Message, "hi")));

            var ui = ScriptedUIService.Install(DialogResult.Yes, DialogResult.No, DialogResult.Cancel);
            service.CheckEventSecurityWarning(entry);
            service.CheckEventSecurityWarning(entry);
            Assert.Single(ui.Shown.Where(s => s == "ShowYesNoCancelMessage"));
            Assert.Single(OptionManager.OptionExtension.EventHash);

            entry.Events.BeforeConnection.CommandLine = "echo changed";
            service.CheckEventSecurityWarning(entry);
            Assert.Empty(OptionManager.OptionExtension.EventHash);
            Assert.Throws<UserCancelConnectionException>(() => service.CheckEventSecurityWarning(entry));

            // With no root connection to defer to, nothing is asked.
            ConnectionManager.DataSourceSettings.RiskyEvents = RiskyEvents.CheckRootConnection;
            service.CheckEventSecurityWarning(entry);

            ConnectionManager.DataSourceSettings.RiskyEvents = RiskyEvents.Disable;
            Assert.True(service.ExecuteOnBeforeConnect(Entry(ConnectionEventType.Message, "never"), null));
            Assert.DoesNotContain("never", ui.Shown);
            ConnectionManager.DataSourceSettings.RiskyEvents = RiskyEvents.Default;
        }

        [Fact]
        public void BeforeConnectAndAfterDisconnectRunEachKind()
        {
            ConnectionManager.DataSourceSettings.RiskyEvents = RiskyEvents.Default;
            var ui = ScriptedUIService.Install();
            string dir = Path.Combine(Path.GetTempPath(), "events-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string script = Path.Combine(dir, "event.sh");
            File.WriteAllText(script, "#!/bin/sh\necho script >> " + dir + "/out\n");
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();

            Assert.True(EventManager.ExecuteOnBeforeConnect(Entry(ConnectionEventType.CommandLine, "echo before > " + dir + "/cmd"), null));
            Assert.Equal("before", File.ReadAllText(dir + "/cmd").Trim());
            Assert.True(EventManager.ExecuteOnAfterDisconnect(Entry(ConnectionEventType.Script, script)));
            Assert.Equal("script", File.ReadAllText(dir + "/out").Trim());

            Assert.True(EventManager.ExecuteOnBeforeConnect(Entry(ConnectionEventType.Message, "Hello"), null));
            Assert.True(EventManager.ExecuteOnAfterDisconnect(Entry(ConnectionEventType.Message, "Bye")));
            Assert.Contains("Hello", ui.Shown);
            Assert.Contains("Bye", ui.Shown);

            Environment.SetEnvironmentVariable("EVENT_TEST", "copied");
            Assert.True(EventManager.ExecuteOnBeforeConnect(Entry(ConnectionEventType.CopyToClipboard, "%EVENT_TEST% text"), null));
            Assert.Equal("copied text", ClipboardManager.GetText());

            var tool = new Connection { Name = "Tool", ConnectionType = ConnectionType.SessionTool };
            tool.Tools.ConnectionType = SessionToolConnectionType.CommandLine;
            tool.Tools.Script = "echo macro > " + dir + "/macro";
            EngineCurrencyManager.DataSourceEngine.SetConnections(new[] { tool });
            Assert.True(EventManager.ExecuteOnAfterDisconnect(Entry(ConnectionEventType.Macro, null).With(c => c.Events.AfterDisconnection.MacroScriptConnectionID = tool.ID.ToString())));
            Assert.True(Gui.WaitFor(() => File.Exists(dir + "/macro")));

            Assert.False(EventManager.ExecuteOnBeforeConnect(null, null));
            Assert.True(EventManager.ExecuteOnBeforeConnect(Entry(ConnectionEventType.None, null), null));
            EngineCurrencyManager.DataSourceEngine.SetConnections(new Connection[0]);

            // A text-variable event asks for its value in the modal prompt.
            var asks = Entry(ConnectionEventType.EnterTextVariable, null);
            asks.Events.BeforeConnectionPromptMessage = "Which site?";
            asks.Events.BeforeConnectionMessagePromptMode = EventMessagePromptMode.Modal;
            ScriptedUIService.Install(new PromptVariableResult { Variable = "north" });
            Assert.True(EventManager.ExecuteOnConnectionInit(asks));
            Assert.Equal((true, "north"), asks.Events.BeforeConnectionPromptVariable);
        }

        [Fact]
        public void WakeOnLanSendsMagicPacketThenProbesPort()
        {
            ScriptedUIService.Install();
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                var host = new TcpListener(IPAddress.Loopback, 0);
                host.Start();
                var entry = Entry(ConnectionEventType.None, null);
                entry.HostPort = ((IPEndPoint)host.LocalEndpoint).Port;
                entry.Events.BeforeConnectionPowerOnMode = BeforeConnectionPowerOnMode.Enable;
                entry.Events.BeforeConnectionWOLMacAddress = "00:11:22:AA:BB:CC";
                entry.Events.BeforeConnectionWOLBroadcastAddress = "127.0.0.1";
                entry.Events.BeforeConnectionWOLPort = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
                var receive = udp.ReceiveAsync();

                Assert.True(EventManager.ExecuteOnBeforeConnect(entry, null));
                Assert.True(receive.Wait(5000));
                byte[] packet = receive.Result.Buffer;
                Assert.Equal(102, packet.Length);
                Assert.All(packet.Take(6), b => Assert.Equal(0xFF, b));
                for (int i = 0; i < 16; i++)
                {
                    Assert.Equal(new byte[] { 0x00, 0x11, 0x22, 0xAA, 0xBB, 0xCC }, packet.Skip(6 + i * 6).Take(6));
                }

                host.Stop();
                entry.Events.BeforeConnectionWOLRetryCount = 0;
                entry.Events.BeforeConnectionWOLPortScanTimeout = 1;
                var ui = ScriptedUIService.Install();
                Assert.False(EventManager.ExecuteOnBeforeConnect(entry, null));
                Assert.Contains(ui.Shown, s => s != null && s.Contains("unreachable"));

                entry.Events.BeforeConnectionWOLMacAddress = "bad";
                Assert.False(EventManager.ExecuteOnBeforeConnect(entry, null));
            }
        }

        [Fact]
        public void PortKnocksArriveInOrder()
        {
            var ui = ScriptedUIService.Install();
            var listeners = Enumerable.Range(0, 3).Select(_ => new TcpListener(IPAddress.Loopback, 0)).ToList();
            listeners.ForEach(l => l.Start());
            var order = new List<int>();
            var accepts = listeners.Select((l, i) => l.AcceptTcpClientAsync().ContinueWith(t => { lock (order) { order.Add(i); } t.Result.Close(); })).ToArray();
            var ports = new[] { 2, 0, 1 }.Select(i => ((IPEndPoint)listeners[i].LocalEndpoint).Port).ToArray();

            var entry = Entry(ConnectionEventType.None, null);
            entry.Events.AfterDisconnectionPortKnocks = ports;
            entry.Events.AfterDisconnectionPortKnockInterval = 1;
            Assert.True(EventManager.ExecuteOnAfterDisconnect(entry));
            Assert.True(Task.WaitAll(accepts, 5000));
            Assert.Equal(new[] { 2, 0, 1 }, order);
            Assert.Contains("ShowWaitingForPortKnock", ui.Shown);
            listeners.ForEach(l => l.Stop());
        }
    }

    internal static class EventTestExtensions
    {
        public static T With<T>(this T value, System.Action<T> change)
        {
            change(value);
            return value;
        }
    }
}
