using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Export entries in the log.
    /// </summary>
    public static partial class LogManager
    {
        public static void LogConnectionExported(Connection connection, LogConnectionExportedFormat format = LogConnectionExportedFormat.Unspecified)
        {
            LogInfo($"Entry exported ({format}): {connection?.Name} [{connection?.ID}]");
        }

        public static void LogExportAll(bool includeCredentials, bool withMasterKey, LogConnectionExportedFormat format, ConnectionEngine engine)
        {
            LogInfo($"Vault exported ({format}), credentials: {includeCredentials}, master key: {withMasterKey}, data source: {engine?.DataSource?.Name}");
        }
    }
}
