using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Template dialogs, handed on to the registered IUIService.
    /// </summary>
    public static partial class UIService
    {
        public static SelectTemplateResult ShowSelectTemplate(Connection[] templates, bool allowDefault, bool multiSelect, bool isOpenWithParameters) => Service.ShowSelectTemplate(templates, allowDefault, multiSelect, isOpenWithParameters);

        public static object ShowConnectionEditor(Daldevel.RemoteDesktopManager.Services.ConnectionEditorParameters parameters) => Service.ShowConnectionEditor(parameters);

        public static int ShowChoice(string title, string[] choices) => Service.ShowChoice(title, choices);

        public static Daldevel.RemoteDesktopManager.Services.ICredentialTypeResult SelectCredentialType() => Service.SelectCredentialType();

        public static void ShowSyncResult(string message) => Service.ShowSyncResult(message);

        public static void ExitApplication() => Service.ExitApplication();
    }
}
