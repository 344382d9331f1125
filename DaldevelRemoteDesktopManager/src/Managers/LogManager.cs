using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The program's log file in the user's folder: errors always, debug messages when the options'
    /// debug level asks for them.
    /// </summary>
    public static partial class LogManager
    {
        private static readonly object fileLock = new object();

        /// <summary>
        /// The user's configuration folder of the program, beside the options.
        /// </summary>
        public static string LogFolder => OptionManager.ConfigurationFolder;

        public static string LogFileName => Path.Combine(LogFolder, "RemoteDesktopManager.log");

        /// <summary>
        /// Logs the exception and tells the user about it.
        /// </summary>
        public static void HandleException(Exception exception)
        {
            ErrorManager.HandleError(exception);
        }

        /// <summary>
        /// Logs the exception without telling the user; logAsDebug gives a short line (the
        /// message, no stack trace).
        /// </summary>
        public static void LogSilentError(Exception exception, bool logAsDebug = false)
        {
            WriteLine("ERROR", logAsDebug ? exception.GetType().Name + ": " + exception.Message : exception.ToString());
        }

        public static void LogInfo(string message)
        {
            WriteLine("INFO", message);
        }

        public static void LogDebug(string message, DebugLevel level = DebugLevel.Verbose)
        {
            if (OptionManager.Options != null && OptionManager.Options.IsDebugLevel(level))
            {
                WriteLine("DEBUG", message);
            }
        }

        /// <summary>
        /// The VPN of the entry was opened (name: the VPN's name).
        /// </summary>
        public static void LogVPNOpened(Connection connection, string vpnName)
        {
            LogInfo(string.Format("VPN \"{0}\" opened for {1}.", vpnName, connection?.Name));
        }

        /// <summary>
        /// The VPN of vpnConnection, opened for owner, was closed.
        /// </summary>
        public static void LogVPNClosed(Connection owner, Connection vpnConnection)
        {
            LogInfo(string.Format("VPN of {0} closed (opened for {1}).", vpnConnection?.Name, owner?.Name));
        }

        /// <summary>
        /// Logs the exception at the error debug level, or always when force is set.
        /// </summary>
        public static void LogDebug(Exception exception, bool withStackTrace, bool force)
        {
            if (force || (OptionManager.Options != null && OptionManager.Options.IsDebugLevel(DebugLevel.Error)))
            {
                WriteLine("DEBUG", withStackTrace ? exception.ToString() : exception.GetType().Name + ": " + exception.Message);
            }
        }

        /// <summary>
        /// Appends one dated line to the log file; a log that cannot be written is given up
        /// silently, since there is nowhere left to report it.
        /// </summary>
        internal static void WriteLine(string category, string message)
        {
            AppendLine(LogFileName, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}", DateTime.Now, category, message));
        }

        internal static void AppendLine(string fileName, string line)
        {
            try
            {
                lock (fileLock)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                    File.AppendAllText(fileName, line + Environment.NewLine);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
