namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Dialogs of the contact entries.
    /// </summary>
    public partial interface IUIService
    {
        bool EditContactCredentials(global::RemoteDesktopManager.AddOn.CredentialInfo credentialInfo, bool isViewMode);
    }
}
