namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Sessions shown inside the main window. The GTK program opens every session in its own
    /// window, so none is ever embedded.
    /// </summary>
    public static partial class EmbeddedViewService
    {
        public static int ConnectionCount => 0;
    }
}
