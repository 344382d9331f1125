using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Brings entries of older shapes up to date.
    /// </summary>
    public interface IMigrationConnectionService : IService
    {
        MigrateConnectionAction[] Actions { get; }

        void MigrateConnection(ConnectionEngine engine, Connection connection);

        bool MigrateDataSource(ConnectionEngine engine);
    }
}
