namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// A view shown embedded in a tab of the main window.
    /// </summary>
    public interface IBaseEmbeddedView
    {
    }
}
