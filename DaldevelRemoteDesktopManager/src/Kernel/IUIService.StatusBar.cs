namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Messages in the main window's status bar.
    /// </summary>
    public partial interface IUIService
    {
        (uint contextId, uint messageId) PushStatusNotification(string message);

        void RemoveStatusNotification(uint contextId, uint messageId);
    }
}
