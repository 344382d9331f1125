namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// A window that a dialog can be shown over.
    /// </summary>
    public interface IWindow
    {
    }

    /// <summary>
    /// The tree of entries in the main window.
    /// </summary>
    public interface ITreeList
    {
    }

    /// <summary>
    /// What holds the main window's tree.
    /// </summary>
    public interface ITreeSource
    {
        ITreeList TreeView { get; }
    }

    /// <summary>
    /// How the main window lays out the entries.
    /// </summary>
    public enum ViewMode
    {
        Tree,
        Grid,
    }

    /// <summary>
    /// Where a wait progress shows.
    /// </summary>
    public enum WaitProgressMode
    {
        Dialog,
        Background,
    }

    /// <summary>
    /// A password typed by the user, and whether to keep it.
    /// </summary>
    public interface ISharePasswordResult
    {
        string Password { get; }

        bool Canceled { get; }
    }
}
