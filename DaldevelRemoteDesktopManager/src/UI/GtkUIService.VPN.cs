using System.Windows.Forms;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;
using Gtk;

namespace Daldevel.RemoteDesktopManager.UI
{
    /// <summary>
    /// VPN and add-on dialogs; callable from any thread (the auto-close prompt comes from a timer).
    /// </summary>
    public partial class GtkUIService
    {
        /// <summary>
        /// OK closes the VPN, Cancel stops auto-close, None (Keep open) asks again later.
        /// </summary>
        public DialogResult ShowVPNAutocloseConfirmation(Connection connection)
        {
            string message = string.Format("The VPN of \"{0}\" has been open for {1} minute(s). Close it now?", connection?.Name, connection?.VPN.CloseConnectionAfterTime);
            switch (Ask(MessageType.Question, message, ("Never", ResponseType.Cancel), ("Keep open", ResponseType.No), ("Close", ResponseType.Ok)))
            {
                case ResponseType.Ok:
                    return DialogResult.OK;
                case ResponseType.Cancel:
                    return DialogResult.Cancel;
                default:
                    return DialogResult.None;
            }
        }

        /// <summary>
        /// Blocks the caller for the given seconds while a wait window is shown.
        /// </summary>
        public void ShowWaitingForVPN(int seconds, string customMessage)
        {
            string message = string.IsNullOrEmpty(customMessage) ? "Waiting for the VPN..." : customMessage;
            ShowWaitProgress(message);
            try
            {
                // On the GTK thread the loop keeps running (and drawing the window) meanwhile.
                if (ThreadManager.ThreadTool?.IsMain == true)
                {
                    Sleep(seconds * 1000);
                }
                else
                {
                    System.Threading.Thread.Sleep(seconds * 1000);
                }
            }
            finally
            {
                HideWaitProgress();
            }
        }

        public bool ShowErrorMessage(string message, bool withDetails)
        {
            return ShowErrorMessage(message, (string)null);
        }

        public void ShowWarningMessage(string message, bool withDetails)
        {
            ShowWarningMessage(message);
        }
    }
}
