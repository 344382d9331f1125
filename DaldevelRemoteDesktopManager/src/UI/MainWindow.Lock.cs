namespace Daldevel.RemoteDesktopManager.UI
{
    public partial class MainWindow
    {
        /// <summary>
        /// True while Unlock's prompt is open, so that a second start brings that prompt forward.
        /// </summary>
        private bool unlocking;
    }
}
