namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Error messages that come as text (e.g. a D-Bus error message).
    /// </summary>
    public static partial class LogManager
    {
        /// <summary>
        /// Logs the message as an error without telling the user.
        /// </summary>
        public static void LogSilentError(string message)
        {
            WriteLine("ERROR", message);
        }
    }
}
