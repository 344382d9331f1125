namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The running program as a whole.
    /// </summary>
    public static class Application
    {
        /// <summary>
        /// Ends the GTK main loop, which ends the program.
        /// </summary>
        public static void Shutdown()
        {
            Gtk.Application.Quit();
        }
    }
}
