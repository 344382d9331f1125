namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Checks whether a newer version of the program is published.
    /// </summary>
    public interface IUpdateService : IService
    {
        void CheckForUpdate();
        void CheckForUpdateAsync(bool isAutoUpdate, bool silent);
    }
}
