/*
 * Exposes update checks via IUpdateService by calling UpdateManager: CheckForUpdate with no
 * options, and CheckForUpdateAsync with flags for an automatic update and for a silent check.
 */
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class UpdateService : IUpdateService
    {
        public string ServiceName => "UpdateService";

        public void CheckForUpdate()
        {
            UpdateManager.CheckForUpdate();
        }

        public void CheckForUpdateAsync(bool isAutoUpdate, bool silent)
        {
            UpdateManager.CheckForUpdateAsync(isAutoUpdate, silent);
        }
    }
}
