using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Template dialogs.
    /// </summary>
    public partial interface IUIService
    {
        /// <summary>
        /// Lists the templates (all of them when templates is null) and lets the user pick one, or
        /// several with multiSelect; allowDefault adds a "no template" choice (DialogResult.No).
        /// </summary>
        SelectTemplateResult ShowSelectTemplate(Connection[] templates, bool allowDefault, bool multiSelect, bool isOpenWithParameters);

        /// <summary>
        /// Edits parameters.Connection; gives a ConnectionEditorResult (Edited when the user
        /// kept the changes).
        /// </summary>
        object ShowConnectionEditor(Daldevel.RemoteDesktopManager.Services.ConnectionEditorParameters parameters);

        /// <summary>
        /// Lets the user pick one of the choices; its index, -1 when cancelled.
        /// </summary>
        int ShowChoice(string title, string[] choices);

        /// <summary>
        /// Asks which kind of credential to create.
        /// </summary>
        Daldevel.RemoteDesktopManager.Services.ICredentialTypeResult SelectCredentialType();

        /// <summary>
        /// Shows what a synchronizer changed.
        /// </summary>
        void ShowSyncResult(string message);

        void ExitApplication();
    }
}
