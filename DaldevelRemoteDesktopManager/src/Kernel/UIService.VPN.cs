using System.Windows.Forms;
using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// VPN and add-on dialogs, handed on to the registered IUIService.
    /// </summary>
    public static partial class UIService
    {
        public static DialogResult ShowVPNAutocloseConfirmation(Connection connection) => Service.ShowVPNAutocloseConfirmation(connection);

        public static void ShowWaitingForVPN(int seconds, string customMessage) => Service.ShowWaitingForVPN(seconds, customMessage);

        public static bool ShowErrorMessage(string message, bool withDetails) => Service.ShowErrorMessage(message, withDetails);

        public static void ShowWarningMessage(string message, bool withDetails) => Service.ShowWarningMessage(message, withDetails);
    }
}
