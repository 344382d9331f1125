/*
 * Shows status messages through both the tray notifier and a timed status notification, and
 * forwards trial notices to TrayNotifierManager.
 */
using Daldevel.Drawing;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class TrayNotifierService : ITrayNotifierService
    {
        public string ServiceName => "TrayNotifierService";

        public void NotifyTrial()
        {
            TrayNotifierManager.NotifyTrial();
        }

        public void ShowStatusToolTip(string title, string message, Image image, bool isCredentials = false)
        {
            TrayNotifierManager.ShowStatusToolTip(title, message, image, isCredentials);
            // Only the message reaches this notification, not the title or image, timed by the
            // NotificationDelay option read at each call.
            StatusNotificationManager.ShowTimedStatusNotification(message, OptionManager.Options.NotificationDelay);
        }
    }
}
