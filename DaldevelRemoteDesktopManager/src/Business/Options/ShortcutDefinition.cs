namespace Daldevel.RemoteDesktopManager.Business.Options
{
    /// <summary>
    /// A keyboard shortcut of the shortcuts list.
    /// </summary>
    public class ShortcutDefinition
    {
    }
}
