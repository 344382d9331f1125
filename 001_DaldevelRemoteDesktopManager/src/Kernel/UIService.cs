namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Static entry to the IUIService registered in the ServiceContainer.
    /// </summary>
    public static class UIService
    {
        private static IUIService Service => ServiceContainer.Resolve<IUIService>();

        public static IMainForm FrmMain => Service?.FrmMain;
    }
}
