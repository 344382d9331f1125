namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// The main window as the program's code sees it.
    /// </summary>
    public interface IMainForm
    {
        ITreeSource TreeSource { get; }

        void RefreshDataSources();

        void RefreshSelectedDataSource();

        /// <summary>
        /// Shows the entry as open (a session of it started).
        /// </summary>
        void UpdateConnectedConnection(Guid connectionID, string groupMain, string remoteApplication);

        /// <summary>
        /// Shows the entry as no longer open.
        /// </summary>
        void UpdateDisconnectedConnection(Guid connectionID, string groupMain, string remoteApplication);

        /// <summary>
        /// Brings the window's controls in line with the open sessions.
        /// </summary>
        void SetControlStates();
    }
}
