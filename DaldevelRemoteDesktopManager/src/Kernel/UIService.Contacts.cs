namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Contact dialogs, handed on to the registered IUIService.
    /// </summary>
    public static partial class UIService
    {
        /// <summary>
        /// Shows a contact's credentials; unless isViewMode, the user may change them. True when
        /// the user confirmed (then credentialInfo holds the values typed).
        /// </summary>
        public static bool EditContactCredentials(global::RemoteDesktopManager.AddOn.CredentialInfo credentialInfo, bool isViewMode) => Service.EditContactCredentials(credentialInfo, isViewMode);
    }
}
