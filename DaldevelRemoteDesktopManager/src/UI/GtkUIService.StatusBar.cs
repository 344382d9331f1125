using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.UI
{
    /// <summary>
    /// Status-bar messages on the main window's Gtk.Statusbar, always touched on the GTK thread.
    /// </summary>
    public partial class GtkUIService
    {
        private const string StatusNotificationContext = "StatusNotification";

        public (uint contextId, uint messageId) PushStatusNotification(string message)
        {
            return ThreadManager.InvokeAndReturn(() =>
            {
                var statusBar = this.MainWindow?.StatusBar;
                if (statusBar == null)
                {
                    return (0u, 0u);
                }

                uint contextId = statusBar.GetContextId(StatusNotificationContext);
                return (contextId, statusBar.Push(contextId, message ?? string.Empty));
            });
        }

        public void RemoveStatusNotification(uint contextId, uint messageId)
        {
            ThreadManager.Invoke(() => this.MainWindow?.StatusBar?.Remove(contextId, messageId));
        }
    }
}
