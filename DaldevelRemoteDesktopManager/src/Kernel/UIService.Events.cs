using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Dialogs of the entries' connection events.
    /// </summary>
    public static partial class UIService
    {
        /// <summary>
        /// Shows the wait message while the action runs, and returns when it has finished.
        /// </summary>
        public static void ShowWaitProgress(string message, System.Action action)
        {
            Service.ShowWaitProgress(message);
            try
            {
                action();
            }
            finally
            {
                Service.HideWaitProgress();
            }
        }

        public static void ShowWaitingForPortKnock() => Service.ShowWaitingForPortKnock();

        public static bool PromptBeforeConnectionMessage(ConnectionEvents events) => Service.PromptBeforeConnectionMessage(events);

        public static PromptVariableResult PromptBeforeConnectionMessageWithVariable(ConnectionEvents events, EventMessagePromptMode mode) => Service.PromptBeforeConnectionMessageWithVariable(events, mode);
    }
}
