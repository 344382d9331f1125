using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Properties;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>Maintains a log of events that unfold during a session.</summary>
    public class LocalLogService : ILocalLogService
    {
        /// <summary>Gets the <c>ServiceName</c>.</summary>
        public string ServiceName => @"LocalLogService";

        /// <summary>Method <c>InsertLog</c> inserts log.</summary>
        public void InsertLog(LocalLogType logType,string logMessage)
        {
            // Logs are written through the manager only; this service keeps no state of its own.
            Managers.LocalLogManager.InsertLog(logType, logMessage);
        }
    }
}
