using Daldevel.RemoteDesktopManager.Kernel;

namespace Daldevel.RemoteDesktopManager.UI
{
    /// <summary>
    /// The program's IUIService: plain GTK dialogs over the main window.
    /// </summary>
    public class GtkUIService : IUIService
    {
        public MainWindow MainWindow { get; set; }

        public IMainForm FrmMain => MainWindow;
    }
}
