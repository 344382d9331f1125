namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// What the program does on its own after an action started from outside (command line).
    /// </summary>
    public static class AutoOpenManager
    {
        /// <summary>
        /// Quit once the action is done and no session is left open.
        /// </summary>
        public static bool CloseOnDisconnnect { get; set; }
    }
}
