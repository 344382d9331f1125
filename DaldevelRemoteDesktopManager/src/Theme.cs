namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// Whether the desktop shows light or dark widgets.
    /// </summary>
    public enum Theme
    {
        Light,
        Dark,
    }
}
