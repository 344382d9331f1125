using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The migration steps run over the entries of a data source.
    /// </summary>
    public static partial class MigrationConnectionManager
    {
        /// <summary>
        /// An entry without a name takes its template name; an entry without a main folder takes
        /// the first of its folders.
        /// </summary>
        public static MigrateConnectionAction[] Actions { get; } =
        {
            new MigrateConnectionAction("NameFromTemplateName", c =>
            {
                if (!string.IsNullOrEmpty(c.Name) || string.IsNullOrEmpty(c.TemplateName))
                    return false;
                c.Name = c.TemplateName;
                return true;
            }),
            new MigrateConnectionAction("GroupMainFromGroup", c =>
            {
                if (!string.IsNullOrEmpty(c.GroupMain) || c.Groups.Length == 0)
                    return false;
                c.GroupMain = c.Groups[0];
                return true;
            }),
        };

        /// <summary>
        /// Runs every step on the entry and saves it in the engine when a step changed it.
        /// </summary>
        public static void MigrateConnection(ConnectionEngine engine, Connection connection)
        {
            if (Migrate(connection))
            {
                engine.Save(connection);
            }
        }

        /// <summary>
        /// Migrates every entry of the engine; true when at least one was changed.
        /// </summary>
        public static bool MigrateDataSource(ConnectionEngine engine)
        {
            var changed = false;
            foreach (var connection in engine.Connections)
            {
                if (Migrate(connection))
                {
                    engine.Save(connection);
                    changed = true;
                }
            }

            return changed;
        }

        private static bool Migrate(Connection connection)
        {
            var changed = false;
            foreach (var action in Actions)
            {
                changed |= action.Migrate(connection);
            }

            return changed;
        }
    }
}
