using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSource;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The log of session closes.
    /// </summary>
    public static partial class LogManager
    {
        /// <summary>
        /// What to ask when the entry's session closes; the local data sources ask for no comment
        /// or ticket, so the options are all off.
        /// </summary>
        public static ConnectionLogOptions GetCloseLogOptions(Connection connection)
        {
            return connection == null ? null : new ConnectionLogOptions();
        }

        /// <summary>
        /// Writes the "session closed" record to the log file.
        /// </summary>
        public static void LogConnectionClosed(LogConnectionClosedInfo info)
        {
            LogInfo(string.Format("Session closed: {0} ({1}) [{2}/{3}] log {4}, open {5:hh\\:mm\\:ss}, exit code {6}{7}{8}",
                info.Connection?.Name, info.Connection?.ID, info.DataSourceID, info.RepositoryID, info.LogID, info.ActiveTime,
                info.ExitCode?.ToString() ?? "-",
                string.IsNullOrEmpty(info.Comment) ? string.Empty : ", comment: " + info.Comment,
                string.IsNullOrEmpty(info.TicketNumber) ? string.Empty : ", ticket: " + info.TicketNumber));
        }

        /// <summary>
        /// A debug line at that level; writeToFile false keeps it out of the file (in the
        /// console's debug output only).
        /// </summary>
        public static void LogDebug(string message, DebugLevel level, bool writeToFile)
        {
            if (writeToFile)
            {
                LogDebug(message, level);
            }
            else if (OptionManager.Options != null && OptionManager.Options.IsDebugLevel(level))
            {
                System.Diagnostics.Debug.WriteLine(message);
            }
        }
    }
}
