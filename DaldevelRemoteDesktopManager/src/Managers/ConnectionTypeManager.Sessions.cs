using System.ComponentModel;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.Connectors.Results;
using Daldevel.RemoteDesktopManager.Business.Files;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Properties;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Opening an entry as a session through its kind's descriptor, and what happens at its close.
    /// </summary>
    public static partial class ConnectionTypeManager
    {
        /// <summary>
        /// Starts the entry's client program (after its events and VPN) and hands the session
        /// to OpenedConnectionManager; an entry already open that may not be open twice is brought
        /// to the front instead. Null when nothing was opened.
        /// </summary>
        public static ConnectionResult OpenConnection(Connection connection, OpenConnectionParameter parameter)
        {
            ConnectionTypeDescriptor descriptor = Find(connection);
            if (descriptor == null)
            {
                return ActionService.ShowUnableToExecute(connection);
            }

            if (OpenedConnectionManager.IsOpened(connection) && !OpenedConnectionManager.AllowMultipleConnection(connection))
            {
                OpenedConnectionManager.Focus(connection.ID, connection.ConnectionType, connection.GroupMain);
                return OpenedConnectionManager.Find(connection.ID)?.ConnectionResult;
            }

            Connection prepared = ConnectionManager.Prepare(connection);
            SessionClientProgram program = descriptor.GetClientProgram(prepared);
            if (program == null)
            {
                return ActionService.ShowUnableToExecute(connection);
            }

            // The risky-event gate first (a cancel stops the open), then the events before the
            // connection: a false result stops the open.
            var events = ServiceContainer.Resolve<Services.IEventService>();
            try
            {
                if (events.ContainsRiskyEvent(prepared))
                {
                    events.CheckEventSecurityWarning(prepared);
                }
            }
            catch (UserCancelConnectionException)
            {
                return null;
            }

            if (!events.ExecuteOnConnectionInit(prepared) || !events.ExecuteOnBeforeConnect(prepared, null))
            {
                return null;
            }

            VpnResult vpnResult = prepared.UseVPN ? VPNManager.OpenVPN(prepared, parameter) : null;

            System.Diagnostics.Process process;
            try
            {
                process = program.Start();
            }
            catch (Win32Exception)
            {
                UIService.ShowErrorMessage(string.Format(MsgResources.UnableToFindTheXApplicationMakeSureItSInstalled, program.FileName));
                return null;
            }

            // An add-on whose client did not start (it says why, when it does) leaves nothing to watch.
            if (process == null)
            {
                return null;
            }

            var result = new ConnectionResult(connection, process) { DataSourceIDString = DataSourceManager.DataSource?.IDString };
            OpenedConnectionManager.AddOpenedConnection(new ConnectionWatcher(result, vpnResult));
            events.ExecuteOnAfterConnect(prepared);
            return result;
        }

        public static ConnectionLogCloseMode SupportLogCloseEmbedded(ConnectionType connectionType, string connectionSubType)
        {
            return Find(connectionType, connectionSubType)?.SupportLogClose ?? ConnectionLogCloseMode.NotSupported;
        }

        public static ConnectionLogCloseMode SupportLogCloseExternal(ConnectionType connectionType, string connectionSubType)
        {
            return Find(connectionType, connectionSubType)?.SupportLogClose ?? ConnectionLogCloseMode.NotSupported;
        }

        public static void AfterClose(ConnectionResult connectionResult)
        {
            Find(connectionResult.ConnectionType, connectionResult.ConnectionSubType)?.AfterClose(connectionResult);
        }
    }
}
