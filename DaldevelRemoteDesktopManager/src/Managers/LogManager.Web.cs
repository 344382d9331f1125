namespace Daldevel.RemoteDesktopManager.Managers
{
    public static partial class LogManager
    {
        /// <summary>
        /// Writes the exception to the debug log at the error level, never telling the user.
        /// </summary>
        public static void LogDebugErrorWithoutErrorHandling(Exception exception)
        {
            LogDebug(exception, true, false);
        }
    }
}
