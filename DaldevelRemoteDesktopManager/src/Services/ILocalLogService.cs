using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Writes rows to the local event log.
    /// </summary>
    public interface ILocalLogService : IService
    {
        void InsertLog(LocalLogType logType, string logMessage);
    }
}
