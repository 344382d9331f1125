using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// A session view inside the main window, as the list of open sessions reads it.
    /// </summary>
    public interface IEmbeddedConnectionConnected
    {
        Connection Connection { get; }

        bool IsConnected { get; }

        bool HasEmbeddedView { get; }

        string Title { get; }

        DateTime StartTime { get; }
    }
}
