namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Status-bar messages, handed on to the registered IUIService.
    /// </summary>
    public static partial class UIService
    {
        public static (uint contextId, uint messageId) PushStatusNotification(string message) => Service.PushStatusNotification(message);

        public static void RemoveStatusNotification(uint contextId, uint messageId) => Service.RemoveStatusNotification(contextId, messageId);
    }
}
