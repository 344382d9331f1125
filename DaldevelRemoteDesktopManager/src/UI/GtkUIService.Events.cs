using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;
using Gtk;

namespace Daldevel.RemoteDesktopManager.UI
{
    /// <summary>
    /// Dialogs of the entries' connection events: the wait after port knocking and the
    /// before-connection message (with pass code or a value to enter).
    /// </summary>
    public partial class GtkUIService
    {
        private const int PortKnockWait = 1000;

        /// <summary>
        /// Shows a wait message for one second, so the knock daemon can open the port.
        /// </summary>
        public void ShowWaitingForPortKnock()
        {
            ShowWaitProgress("Waiting for the port knock...");
            Thread.Sleep(PortKnockWait);
            HideWaitProgress();
        }

        /// <summary>
        /// Shows the message; with a pass code the user must type it. True to go on.
        /// </summary>
        public bool PromptBeforeConnectionMessage(ConnectionEvents events)
        {
            return ThreadManager.InvokeAndReturn(() =>
            {
                if (string.IsNullOrEmpty(events.BeforeConnectionPassCode))
                {
                    return ShowOKCancelConfirmationMessage(events.BeforeConnectionPromptMessage);
                }

                string code = ShowTextFieldDialog(events.BeforeConnectionPromptMessage ?? string.Empty, null, "Pass code");
                if (code == null)
                {
                    return false;
                }

                if (code != events.BeforeConnectionPassCode)
                {
                    ShowErrorMessage("The pass code is not valid.");
                    return false;
                }

                return true;
            });
        }

        /// <summary>
        /// Shows the message and asks for a value; Canceled when the user cancels.
        /// </summary>
        public PromptVariableResult PromptBeforeConnectionMessageWithVariable(ConnectionEvents events, EventMessagePromptMode mode)
        {
            return ThreadManager.InvokeAndReturn(() =>
            {
                string value = ShowTextFieldDialog(events.BeforeConnectionPromptMessage ?? string.Empty, null, "Value");
                return new PromptVariableResult { Canceled = value == null, Variable = value };
            });
        }
    }
}
