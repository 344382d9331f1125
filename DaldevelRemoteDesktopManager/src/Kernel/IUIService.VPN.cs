using System.Windows.Forms;
using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Dialogs of the VPN and add-on code.
    /// </summary>
    public partial interface IUIService
    {
        DialogResult ShowVPNAutocloseConfirmation(Connection connection);

        void ShowWaitingForVPN(int seconds, string customMessage);

        bool ShowErrorMessage(string message, bool withDetails);

        void ShowWarningMessage(string message, bool withDetails);
    }
}
