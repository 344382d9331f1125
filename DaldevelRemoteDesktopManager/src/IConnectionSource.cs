namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// A view of entries with a selected folder (the main window's tree).
    /// </summary>
    public interface IConnectionSource
    {
        /// <summary>
        /// The selected folder path, or empty at the top level.
        /// </summary>
        string CurrentGroup { get; }
    }
}
