namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Telling the user a feature needs another data source or edition.
    /// </summary>
    public static partial class RegistrationManager
    {
        public static void ShowFeatureNotSupported()
        {
            Kernel.UIService.ShowMessage("This feature is not supported by the current data source or edition.");
        }
    }
}
