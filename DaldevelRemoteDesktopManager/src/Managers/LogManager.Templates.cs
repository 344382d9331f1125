using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Entry log lines and errors that are only written down.
    /// </summary>
    public static partial class LogManager
    {
        /// <summary>
        /// Writes an entry's log message (e.g. a synchronizer's change); asDebug writes it as a
        /// debug line, shown only at the debug levels that ask for it.
        /// </summary>
        public static void LogConnectionInformation(LogConnectionInformationInfo info, bool asDebug)
        {
            string line = string.Format("{0} ({1}) [{2}/{3}]: {4}", info.Connection?.Name, info.Connection?.ID, info.DataSourceID, info.RepositoryID, info.Message);
            if (asDebug)
            {
                LogDebug(line);
            }
            else
            {
                LogInfo(line);
            }
        }

        /// <summary>
        /// Writes the error to the log file only; no error handler or message runs.
        /// </summary>
        public static void LogSilentErrorWithoutErrorHandling(Exception exception)
        {
            WriteLine("ERROR", exception.ToString());
        }

        /// <summary>
        /// The exception's type and message at the error debug level.
        /// </summary>
        public static void LogDebug(Exception exception)
        {
            LogDebug(exception, false, false);
        }
    }
}
