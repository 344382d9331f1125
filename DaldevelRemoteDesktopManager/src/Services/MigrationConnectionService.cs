/*
 * Migrates connections and data sources by passing each call to the static
 * MigrationConnectionManager. It keeps no state; the engine to act on is always supplied by the
 * caller.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Properties;

namespace Daldevel.RemoteDesktopManager.Services
{
#pragma warning disable CS1591
    public class MigrationConnectionService : IMigrationConnectionService
    {
        /// <summary>
        /// Returns whatever the manager currently holds, read on each access.
        /// </summary>
        public MigrateConnectionAction[] Actions => MigrationConnectionManager.Actions;

        public string ServiceName => @"MigrationConnectionService";

        public void MigrateConnection(ConnectionEngine engine, Connection connection)
        {
            MigrationConnectionManager.MigrateConnection(engine, connection);
        }

        public bool MigrateDataSource(ConnectionEngine engine)
        {
            return MigrationConnectionManager.MigrateDataSource(engine);
        }

    }
#pragma warning restore CS1591
}
