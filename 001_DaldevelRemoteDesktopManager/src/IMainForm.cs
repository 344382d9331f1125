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
    }
}
