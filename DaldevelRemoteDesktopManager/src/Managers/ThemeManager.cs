namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The colour theme of the reports.
    /// </summary>
    public static class ThemeManager
    {
        public static WindowsUITheme Theme { get; set; }
    }

    /// <summary>
    /// Light (default) or dark theme.
    /// </summary>
    public enum WindowsUITheme
    {
        Default,
        RdmDark,
    }
}
