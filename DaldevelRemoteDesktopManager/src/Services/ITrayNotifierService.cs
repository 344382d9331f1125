using Daldevel.Drawing;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Desktop notifications (toasts) of the program.
    /// </summary>
    public interface ITrayNotifierService : IService
    {
        void NotifyTrial();

        void ShowStatusToolTip(string title, string message, Image image, bool isCredentials = false);
    }
}
