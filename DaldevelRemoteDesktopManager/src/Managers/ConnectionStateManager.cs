using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Checkout and edit-lock states of entries; local data sources have none, so it is null.
    /// </summary>
    public static partial class ConnectionStateManager
    {
        public static ConnectionStateInformation[] ConnectionStateInformations { get; set; }
    }

    /// <summary>
    /// The state of one entry.
    /// </summary>
    public class ConnectionStateInformation
    {
        public Guid ConnectionID { get; set; }

        public ConnectionStateType State { get; set; }
    }

    /// <summary>
    /// Checked out or locked for edit.
    /// </summary>
    public enum ConnectionStateType
    {
        CheckedOut,
        LockedForEdit,
    }
}
