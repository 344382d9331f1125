using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Creating new entries and keeping their password history.
    /// </summary>
    public static partial class ConnectionManager
    {
        /// <summary>
        /// A new entry of the type. With applyDefaultTypeTemplate the saved default template of
        /// the type is used when there is one; with applyRDMDefaultOptions the entry is put in the
        /// current repository and vault.
        /// </summary>
        public static Connection CreateConnectionInstance(ConnectionType connectionType, bool applyDefaultTypeTemplate, bool applyRDMDefaultOptions)
        {
            Connection connection = null;
            if (applyDefaultTypeTemplate)
            {
                connection = TemplateManager.CreateDefaultTypeTemplate(ConnectionTypeManager.GetTypeID(connectionType, null), null, true, null, true);
            }

            if (connection == null)
            {
                connection = new Connection { ConnectionType = connectionType };
            }

            if (applyRDMDefaultOptions)
            {
                ConnectionEngine engine = EngineCurrencyManager.CurrentUIEngine;
                connection.RepositoryID = engine.RepositoryID;
                connection.IsPrivate = engine.IsPrivate;
            }

            return connection;
        }

        /// <summary>
        /// When the entry's password changed since the saved copy in the data source, the saved
        /// password is added at the front of the entry's history.
        /// </summary>
        public static void DoSavePasswordHistory(BaseConnectionDataSource dataSource, Connection connection)
        {
            Connection saved = dataSource?.Engine.Find(connection.ID);
            if (saved == null || string.IsNullOrEmpty(saved.Password) || saved.Password == connection.Password)
            {
                return;
            }

            var history = new List<PasswordHistory> { new PasswordHistory { ModifiedDate = DateTime.UtcNow, ModifiedUserName = SecurityManager.CurrentLoggedUserName, Password = saved.Password } };
            history.AddRange(connection.MetaInformation.PasswordHistory ?? new PasswordHistory[0]);
            connection.MetaInformation.PasswordHistory = history.ToArray();
        }
    }
}
