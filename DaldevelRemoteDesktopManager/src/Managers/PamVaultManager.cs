using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// PAM vaults; without a PAM server every entry is in sync.
    /// </summary>
    public static class PamVaultManager
    {
        public static PamSyncStatus GetSyncStatus(Connection connection) => PamSyncStatus.InSync;
    }
}
