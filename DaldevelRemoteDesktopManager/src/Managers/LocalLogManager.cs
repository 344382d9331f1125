using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The local event log: one dated row per event in LocalLog.log beside the program's log.
    /// </summary>
    public static class LocalLogManager
    {
        public static string LocalLogFileName => Path.Combine(LogManager.LogFolder, "LocalLog.log");

        public static void InsertLog(LocalLogType logType, string logMessage)
        {
            LogManager.AppendLine(LocalLogFileName, string.Format("{0:yyyy-MM-dd HH:mm:ss}\t{1}\t{2}\t{3}", DateTime.Now, Environment.UserName, logType, logMessage));
        }
    }
}
