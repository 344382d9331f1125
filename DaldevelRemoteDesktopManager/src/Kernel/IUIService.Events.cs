using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Dialogs of the entries' connection events.
    /// </summary>
    public partial interface IUIService
    {
        void ShowWaitingForPortKnock();

        bool PromptBeforeConnectionMessage(ConnectionEvents events);

        PromptVariableResult PromptBeforeConnectionMessageWithVariable(ConnectionEvents events, EventMessagePromptMode mode);
    }
}
