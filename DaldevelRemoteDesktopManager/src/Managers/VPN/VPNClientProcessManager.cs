using System.Diagnostics;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.Utils;

namespace Daldevel.RemoteDesktopManager.Managers.VPN
{
    /// <summary>
    /// The VPN client programs started for entries, one per entry (one per VPN group name for the
    /// entries that share one): started in their own process group, ended with SIGTERM (then
    /// SIGKILL) so the client can take its tunnel down.
    /// </summary>
    public static class VPNClientProcessManager
    {
        private sealed class ClientProcess
        {
            public Process Process;
            public Guid ConnectionID;
            public VPNApplication Application;
            public string ApplicationSubType;
        }

        private static readonly Dictionary<string, ClientProcess> processes = new Dictionary<string, ClientProcess>();

        /// <summary>
        /// Entries with the same VPN group name share one client.
        /// </summary>
        private static string KeyOf(Connection connection)
        {
            return string.IsNullOrEmpty(connection.VPN.VPNGroupName) ? connection.ID.ToString() : "group:" + connection.VPN.VPNGroupName;
        }

        /// <summary>
        /// Milliseconds a client must stay up after start to count as opened.
        /// </summary>
        public static int StartCheckDelay { get; set; } = 300;

        /// <summary>
        /// Starts the client (standardInput, when given, is written then closed). True when it is
        /// running after StartCheckDelay, or was already running for this entry.
        /// </summary>
        public static bool Start(Connection connection, VPNApplication application, string applicationSubType, string fileName, string arguments, string standardInput)
        {
            if (IsRunning(connection))
            {
                return true;
            }
            var info = new ProcessStartInfo("setsid", ProcessArgumentBuilder.QuoteString(fileName) + " " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = standardInput != null,
            };
            Process process;
            try
            {
                process = Process.Start(info);
            }
            catch (Exception ex)
            {
                LogManager.LogSilentError(ex, true);
                return false;
            }
            if (standardInput != null)
            {
                process.StandardInput.WriteLine(standardInput);
                process.StandardInput.Close();
            }
            if (process.WaitForExit(StartCheckDelay))
            {
                LogManager.LogInfo(string.Format("VPN client {0} ended at once (exit code {1}).", fileName, process.ExitCode));
                return false;
            }
            lock (processes)
            {
                processes[KeyOf(connection)] = new ClientProcess { Process = process, ConnectionID = connection.ID, Application = application, ApplicationSubType = applicationSubType };
            }
            return true;
        }

        public static bool IsRunning(Connection connection)
        {
            lock (processes)
            {
                return processes.TryGetValue(KeyOf(connection), out ClientProcess client) && !client.Process.HasExited;
            }
        }

        public static Guid[] GetRunning(VPNApplication application, string applicationSubType)
        {
            lock (processes)
            {
                return processes.Where(p => p.Value.Application == application && p.Value.ApplicationSubType.NullToEmpty() == applicationSubType.NullToEmpty() && !p.Value.Process.HasExited).Select(p => p.Value.ConnectionID).ToArray();
            }
        }

        /// <summary>
        /// Ends the entry's client and its process group. False when none was started for it.
        /// </summary>
        public static bool Stop(Connection connection)
        {
            ClientProcess client;
            string key = KeyOf(connection);
            lock (processes)
            {
                if (!processes.TryGetValue(key, out client))
                {
                    return false;
                }
                processes.Remove(key);
            }
            Process process = client.Process;
            if (!process.HasExited)
            {
                using (Process kill = Process.Start(new ProcessStartInfo("kill", "-TERM -- -" + process.Id) { UseShellExecute = false }))
                {
                    kill.WaitForExit();
                }
                if (!process.WaitForExit(5000))
                {
                    process.Kill();
                    process.WaitForExit();
                }
            }
            process.Dispose();
            return true;
        }
    }
}
