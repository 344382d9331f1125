using System.Diagnostics;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.Connectors.Results;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;
using Daldevel.RemoteDesktopManager.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Sessions opened through their client programs (stand-ins first on PATH that record their
    /// arguments and input and stay up until ended), watched until they close, closed on request.
    /// </summary>
    public class SessionTests
    {
        private static readonly string[] Clients = { "xfreerdp", "x-terminal-emulator", "xtightvncviewer", "xdg-open" };

        private static string PrepareClients()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sessions-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string name in Clients)
            {
                string file = Path.Combine(dir, name);
                File.WriteAllText(file, "#!/bin/sh\nlog=\"$(dirname \"$0\")/" + name + ".log\"\n{ for a in \"$@\"; do echo \"arg:$a\"; done; case \" $* \" in *\" -autopass \"*) head -n 1 | sed 's/^/stdin:/';; esac; echo end; } >> \"$log\"\nwhile :; do sleep 30; done\n");
                Process.Start("chmod", "+x " + file).WaitForExit();
            }

            Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
            return dir;
        }

        private static string[] Log(string dir, string name)
        {
            string file = Path.Combine(dir, name + ".log");
            Assert.True(SpinWait.SpinUntil(() => File.Exists(file) && File.ReadAllText(file).Contains("end"), 5000), name + " did not start");
            return File.ReadAllLines(file);
        }

        private static Connection Entry(ConnectionType type, string host, int port = 0)
        {
            var entry = new Connection { Name = type + " " + Guid.NewGuid().ToString("N").Substring(0, 6), ConnectionType = type, Host = host, HostPort = port, Password = "pa ss" };
            entry.Credentials.UserName = "bob";
            entry.Credentials.Domain = "CORP";
            return entry;
        }

        [Fact]
        public void OpenAndQuickConnectStartTheKindsClientWithHostPortAndCredentials()
        {
            ScriptedUIService.Install();
            string dir = PrepareClients();

            var rdp = ActionService.OpenConnection(Entry(ConnectionType.RemoteDesktop, "10.0.0.7", 3390), null);
            var ssh = ActionService.OpenConnection(Entry(ConnectionType.SSHShell, "shell.example", 2222), null);
            var vnc = ActionService.OpenConnection(Entry(ConnectionType.ThinClientVNC, "10.0.0.8"), null);
            var web = ActionService.OpenConnection(Entry(ConnectionType.WebBrowser, "intranet", 8080), null);

            Assert.Equal(new[] { "arg:/v:10.0.0.7:3390", "arg:/u:bob", "arg:/d:CORP", "arg:/p:pa ss", "end" }, Log(dir, "xfreerdp"));
            Assert.Equal(new[] { "arg:-e", "arg:ssh", "arg:-p", "arg:2222", "arg:bob@shell.example", "end" }, Log(dir, "x-terminal-emulator"));
            Assert.Equal(new[] { "arg:-autopass", "arg:10.0.0.8::5900", "stdin:pa ss", "end" }, Log(dir, "xtightvncviewer"));
            Assert.Equal(new[] { "arg:https://intranet:8080/", "end" }, Log(dir, "xdg-open"));
            foreach (var result in new[] { rdp, ssh, vnc, web })
            {
                Assert.True(OpenedConnectionManager.IsOpened(result.Connection));
                result.Close();
            }

            // Quick connect: user, host and port from the typed text.
            File.Delete(Path.Combine(dir, "xfreerdp.log"));
            Assert.True(new QuickConnectService().QuickConnect(new QuickConnectParameter { Host = "alice@rdp.example:3391", Password = "pw" }));
            Assert.Equal(new[] { "arg:/v:rdp.example:3391", "arg:/u:alice", "arg:/p:pw", "end" }, Log(dir, "xfreerdp"));
            Assert.False(new QuickConnectService().QuickConnect(new QuickConnectParameter { Host = " " }));
            OpenedConnectionManager.Close(OpenedConnectionManager.LastOpenConnection);

            // A kind without a client here is refused; a missing program is reported.
            var ui = ScriptedUIService.Install();
            Assert.Null(ActionService.OpenConnection(Entry(ConnectionType.Group, "x"), null));
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", "/nonexistent");
            try
            {
                Assert.Null(ActionService.OpenConnection(Entry(ConnectionType.RemoteDesktop, "x"), null));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }

            Assert.Contains(ui.Shown, s => s != null && s.Contains("xfreerdp"));
        }

        [Fact]
        public void SessionShowsOpenInTheTreeUntilItsProgramEndsThenItsCloseIsLogged()
        {
            string dir = PrepareClients();
            var ui = Gui.UIService;
            ServiceContainer.Register<IUIService>(ui);
            var window = Gui.Run(() => ui.MainWindow = new MainWindow(ApplicationManager.ApplicationName));
            try
            {
                var entry = Entry(ConnectionType.SSHShell, "box");
                Gui.Run(() => window.ShowEntries(new[] { entry }));

                var result = Gui.Run(() => ActionService.OpenConnection(entry, null));
                Log(dir, "x-terminal-emulator");
                Assert.Equal("\u25CF " + entry.Name, Gui.Run(() => Row(window)));
                Assert.True(OpenedConnectionManager.IsOpened(entry));
                Assert.False(OpenedConnectionManager.IsOpened(entry.Clone(false, false)));
                Assert.False(OpenedConnectionManager.IsOpened(new Connection { ID = entry.ID, ConnectionType = ConnectionType.External }));

                // Opening again, when the entry may not be open twice, focuses the open session.
                entry.MetaInformation.AllowMultipleConnections = DefaultBoolean.No;
                Assert.Same(result, Gui.Run(() => ActionService.OpenConnection(entry, null)));
                Assert.Single(Log(dir, "x-terminal-emulator"), "end");

                Process.Start("kill", result.Process.Id.ToString()).WaitForExit();
                Assert.True(SpinWait.SpinUntil(() => result.IsClosed, 5000));
                Gui.Run(OpenedConnectionManager.UpdateOpenedConnections);

                Assert.False(OpenedConnectionManager.IsOpened(entry));
                Assert.Equal(entry.Name, Gui.Run(() => Row(window)));
                Assert.Contains(File.ReadAllLines(LogManager.LogFileName), l => l.Contains("Session closed: " + entry.Name + " (" + entry.ID + ")"));
            }
            finally
            {
                Gui.Run(() =>
                {
                    ui.MainWindow = null;
                    window.Destroy();
                });
            }
        }

        private static string Row(MainWindow window)
        {
            window.TreeStore.GetIterFirst(out var iter);
            return (string)window.TreeStore.GetValue(iter, 0);
        }

        [Fact]
        public void CloseOnRequestEndsTheSessionAndTheSessionsJumpedThroughIt()
        {
            string dir = PrepareClients();
            var parent = Entry(ConnectionType.SSHShell, "jumphost");
            var child = Entry(ConnectionType.RemoteDesktop, "inner");
            child.JumpCommand.ParentConnection = parent;

            // Declined: nothing is closed.
            ScriptedUIService.Install(false);
            var parentResult = ActionService.OpenConnection(parent, null);
            var jumped = new JumpedConnectionResult(child, Process.Start(new ProcessStartInfo("xfreerdp", "/v:inner") { UseShellExecute = false }), parentResult);
            OpenedConnectionManager.AddOpenedConnection(new ConnectionWatcher(jumped));
            OpenedConnectionManager.Close(parent);
            Assert.False(parentResult.IsClosed);
            Assert.False(jumped.IsClosed);

            // Accepted: the jumped session ends first, then the parent with its child processes.
            var ui = ScriptedUIService.Install(true);
            var sleeps = ChildPids(parentResult.Process.Id);
            OpenedConnectionManager.Close(parent);
            Assert.True(SpinWait.SpinUntil(() => jumped.IsClosed && parentResult.IsClosed, 5000));
            Assert.Contains(ui.Shown, s => s != null && s.Contains("Sessions opened through this one"));
            Assert.All(sleeps, pid => Assert.True(SpinWait.SpinUntil(() => !File.Exists("/proc/" + pid + "/stat") || File.ReadAllText("/proc/" + pid + "/stat").Contains(") Z"), 3000), "child " + pid + " still runs"));

            OpenedConnectionManager.UpdateOpenedConnections();
            Assert.False(OpenedConnectionManager.IsOpened(parent));
            Assert.False(OpenedConnectionManager.IsOpened(child));
            Assert.Null(OpenedConnectionManager.Find(parent.ID));
        }

        private static string[] ChildPids(int pid)
        {
            var ps = Process.Start(new ProcessStartInfo("pgrep", "-P " + pid) { RedirectStandardOutput = true, UseShellExecute = false });
            string output = ps.StandardOutput.ReadToEnd();
            ps.WaitForExit();
            return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
