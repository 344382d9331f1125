namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Opens a session to a host typed by the user, without a saved entry.
    /// </summary>
    public interface IQuickConnectService : IService
    {
        bool QuickConnect(Managers.QuickConnectParameter parameter);
    }
}
