namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Whether typing macros may type passwords.
    /// </summary>
    public static partial class SecurityManager
    {
        /// <summary>
        /// True unless the data source's security forbids sending passwords as keystrokes.
        /// </summary>
        public static bool AllowSendKeyPassword { get; set; } = true;
    }
}
