namespace Daldevel.RemoteDesktopManager.Business.Options
{
    /// <summary>
    /// Layout of the main window's panes.
    /// </summary>
    public class OptionUILayout
    {
    }
}
