using System.Diagnostics;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Utils;

namespace Daldevel.RemoteDesktopManager.Business.VPNOpeners
{
    /// <summary>
    /// Opens a WireGuard VPN with "wg-quick up" on the entry's configuration file and closes it
    /// with "wg-quick down". wg-quick returns once the interface is up, so the interfaces brought
    /// up here are tracked by configuration file.
    /// </summary>
    public class WireGuardVPNOpener : VPNOpener
    {
        private static readonly Dictionary<string, Guid> upInterfaces = new Dictionary<string, Guid>();

        public override VPNApplication Application => VPNApplication.WireGuard;

        /// <summary>
        /// True while the entry's configuration is up.
        /// </summary>
        public static bool IsUp(Connection connection)
        {
            lock (upInterfaces)
            {
                return !string.IsNullOrEmpty(connection.VPN.ConfigurationFile) && upInterfaces.ContainsKey(connection.VPN.ConfigurationFile);
            }
        }

        /// <summary>
        /// The IDs of the entries whose configuration was brought up.
        /// </summary>
        public static Guid[] GetUp()
        {
            lock (upInterfaces)
            {
                return upInterfaces.Values.ToArray();
            }
        }

        /// <summary>
        /// Null without a configuration file or when wg-quick is not installed.
        /// </summary>
        public override VpnResult Open(Connection connection, OpenConnectionParameter parameter)
        {
            string file = connection.VPN.ConfigurationFile;
            if (string.IsNullOrEmpty(file))
            {
                return null;
            }
            if (ExecutableUtils.FindOnPath("wg-quick") == null)
            {
                LogManager.LogInfo("VPN: the client program wg-quick is not installed.");
                return null;
            }
            bool opened = IsUp(connection) || Run("up", file);
            if (opened)
            {
                lock (upInterfaces)
                {
                    upInterfaces[file] = connection.ID;
                }
            }
            return new VpnResult
            {
                Application = Application,
                ApplicationSubType = ApplicationSubType,
                VPNConnection = connection,
                Owner = connection,
                Name = string.IsNullOrEmpty(connection.VPN.VPNName) ? connection.Name : connection.VPN.VPNName,
                Opened = opened,
            };
        }

        public override bool Close(string vpnName, Connection connection)
        {
            if (connection == null || !IsUp(connection))
            {
                return false;
            }
            lock (upInterfaces)
            {
                upInterfaces.Remove(connection.VPN.ConfigurationFile);
            }
            return Run("down", connection.VPN.ConfigurationFile);
        }

        /// <summary>
        /// Runs wg-quick up/down on the file; true when it exits with 0.
        /// </summary>
        private static bool Run(string command, string file)
        {
            try
            {
                using (Process process = Process.Start(new ProcessStartInfo("wg-quick", command + " " + ProcessArgumentBuilder.QuoteString(file)) { UseShellExecute = false }))
                {
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                    {
                        LogManager.LogInfo(string.Format("VPN: wg-quick {0} failed (exit code {1}).", command, process.ExitCode));
                    }
                    return process.ExitCode == 0;
                }
            }
            catch (Exception ex)
            {
                LogManager.LogSilentError(ex, true);
                return false;
            }
        }
    }
}
