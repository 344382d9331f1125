/*
 * Forwards connection event handling to the static EventManager without adding logic or state.
 * That handling covers the security-warning check, the risky-event test, and the connection-init,
 * before-connect and after-connect hooks.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class EventService : IEventService
    {
        public string ServiceName => "EventService";

        public void CheckEventSecurityWarning(Connection connection)
        {
            EventManager.CheckEventSecurityWarning(connection);
        }

        public bool ContainsRiskyEvent(Connection connection)
        {
            return EventManager.ContainsRiskyEvent(connection);
        }

        public bool ExecuteOnAfterConnect(Connection connection)
        {
            return EventManager.ExecuteOnAfterConnect(connection);
        }

        /// <summary>
        /// The prompt is passed through untouched. The bool result is the manager's own, with
        /// nothing added here.
        /// </summary>
        public bool ExecuteOnBeforeConnect(Connection connection, OpenSessionComment prompt)
        {
            return EventManager.ExecuteOnBeforeConnect(connection, prompt);
        }

        public bool ExecuteOnConnectionInit(Connection connection)
        {
            return EventManager.ExecuteOnConnectionInit(connection);
        }
    }
}
