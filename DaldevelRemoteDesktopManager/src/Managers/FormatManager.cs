namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Formats values for display.
    /// </summary>
    public static partial class FormatManager
    {
        /// <summary>
        /// Days (when any), hours, minutes and seconds, such as "2.03:04:05" or "03:04:05".
        /// </summary>
        public static string FormatTimeSpan(TimeSpan timeSpan)
        {
            return timeSpan.Days > 0 ? timeSpan.ToString(@"d\.hh\:mm\:ss") : timeSpan.ToString(@"hh\:mm\:ss");
        }
    }
}
