using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The entries' connection events: the risky-event checks and running the events.
    /// </summary>
    public interface IEventService : IService
    {
        void CheckEventSecurityWarning(Connection connection);

        bool ContainsRiskyEvent(Connection connection);

        bool ExecuteOnAfterConnect(Connection connection);

        bool ExecuteOnBeforeConnect(Connection connection, OpenSessionComment prompt);

        bool ExecuteOnConnectionInit(Connection connection);
    }
}
