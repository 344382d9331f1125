using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.Connectors.Results;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The open sessions: registering, finding, focusing and closing them.
    /// </summary>
    public interface IOpenedConnectionService : IService
    {
        bool IsCurrent { get; }

        Connection LastOpenConnection { get; }

        OpenedConnection[] OpenedConnections { get; }

        void AddOpenedConnection(ConnectionWatcher connectionWatcher);

        bool AllowMultipleConnection(Connection connection);

        void ClearLastOpenConnection();

        void Close(Guid connectionId);

        ConnectionWatcher Find(Guid id);

        ConnectionWatcher FindByConnectionType(Guid connectionID, ConnectionType connectionType);

        bool Focus(Guid id, ConnectionType connectionType, string groupName);

        bool IsOpened(Connection connection, bool checkForConnectionType = false);

        bool IsOpened(Connection connection);

        void UpdateConnectionInfo(Connection connection);

        void UpdateOpenedConnections();
    }
}
