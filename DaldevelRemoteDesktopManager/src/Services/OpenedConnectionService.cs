/*
 * Tracks connections that are currently open by passing each call to the static
 * OpenedConnectionManager. Connection watchers are added, found by id or type, focused, updated
 * and closed there. The properties read the manager's shared state on each access, so two
 * instances of this service see the same data.
 */
using System;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.Connectors.Results;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Properties;

namespace Daldevel.RemoteDesktopManager.Services
{
#pragma warning disable CS1591
    public class OpenedConnectionService : IOpenedConnectionService
    {
        public bool IsCurrent => OpenedConnectionManager.IsCurrent;

        public Connection LastOpenConnection => OpenedConnectionManager.LastOpenConnection;

        public OpenedConnection[] OpenedConnections => OpenedConnectionManager.OpenedConnections;

        public string ServiceName => @"OpenedConnectionService";

        public void AddOpenedConnection(ConnectionWatcher connectionWatcher)
        {
            OpenedConnectionManager.AddOpenedConnection(connectionWatcher);
        }

        public bool AllowMultipleConnection(Connection connection)
        {
            return OpenedConnectionManager.AllowMultipleConnection(connection);
        }

        public void ClearLastOpenConnection()
        {
            OpenedConnectionManager.ClearLastOpenConnection();
        }

        public void Close(Guid connectionId)
        {
            OpenedConnectionManager.Close(connectionId);
        }

        public ConnectionWatcher Find(Guid id)
        {
            return OpenedConnectionManager.Find(id);
        }

        public ConnectionWatcher FindByConnectionType(Guid connectionID, ConnectionType connectionType)
        {
            return OpenedConnectionManager.FindByConnectionType(connectionID, connectionType);
        }

        public bool Focus(Guid id, ConnectionType connectionType, string groupName)
        {
            return OpenedConnectionManager.Focus(id, connectionType, groupName);
        }

        /// <summary>
        /// When called with one argument, C# picks the overload below, because an overload that
        /// needs no default arguments is preferred; this one is used only when
        /// checkForConnectionType is passed explicitly.
        /// </summary>
        public bool IsOpened(Connection connection, bool checkForConnectionType = false)
        {
            return OpenedConnectionManager.IsOpened(connection, checkForConnectionType);
        }

        public void UpdateConnectionInfo(Connection connection)
        {
            OpenedConnectionManager.UpdateConnectionInfo(connection);
        }
        /// <summary>
        /// Calls the manager's one-argument IsOpened, which may behave differently from passing
        /// false to the overload above.
        /// </summary>
        public bool IsOpened(Connection connection)
        {
            return OpenedConnectionManager.IsOpened(connection);
        }

        public void UpdateOpenedConnections()
        {
            OpenedConnectionManager.UpdateOpenedConnections();
        }
    }
#pragma warning restore CS1591
}
