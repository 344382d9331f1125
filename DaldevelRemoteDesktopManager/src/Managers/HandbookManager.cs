namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Entry documentation (handbook pages).
    /// </summary>
    public static class HandbookManager
    {
        public static bool IsSupported => ConnectionManager.DataSource != null;
    }
}
