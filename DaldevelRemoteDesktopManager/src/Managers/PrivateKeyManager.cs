using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.Utils;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Finds the private key an entry uses: the key of the entry it links to (by ID), else of the
    /// private-vault entry named by its search string, else its own; with none of its own, its
    /// credential entry's, then the personal one; and puts it into the entry.
    /// </summary>
    public static class PrivateKeyManager
    {
        /// <summary>
        /// The entry's key, with the passphrase in clear; null when it has none or the linked
        /// entry is not found.
        /// </summary>
        public static DataPrivateKey ResolvePrivateKey(Connection connection)
        {
            Connection keyConnection = FindKeyConnection(connection);
            DataPrivateKey privateKey = keyConnection?.Credentials?.ToPrivateKey();
            if (privateKey == null)
            {
                return null;
            }

            BaseConnectionDataSource dataSource = DataSourceManager.FromConnection(keyConnection);
            if (dataSource != null)
            {
                privateKey.PassPhrase = dataSource.ResolvePassword(privateKey.PassPhrase);
            }

            return privateKey;
        }

        /// <summary>
        /// Puts the resolved key into the entry's own credentials, ready for its session.
        /// </summary>
        public static void ApplyPrivateKey(Connection connection)
        {
            DataPrivateKey privateKey = ResolvePrivateKey(connection);
            if (privateKey != null)
            {
                connection.Credentials.SetPrivateKey(privateKey);
            }
        }

        private static Connection FindKeyConnection(Connection connection)
        {
            if (!string.IsNullOrEmpty(connection.PrivateKeyConnectionID))
            {
                return Find(connection, connection.PrivateKeyConnectionID);
            }

            if (!string.IsNullOrEmpty(connection.PrivateKeySearchString))
            {
                var search = new PrivateVaultSearchParameter { SearchString = connection.PrivateKeySearchString, ConnectionTypes = new[] { ConnectionType.Credential } };
                string id = PrivateConnectionManager.FindConnectionIDByName(search).GetConnectionID();
                return id == null ? null : PrivateConnectionManager.Engine?.Find(id.ToGuid());
            }

            if (connection.Credentials?.ToPrivateKey() != null)
            {
                return connection;
            }

            Connection credential = string.IsNullOrEmpty(connection.CredentialConnectionID) ? null : Find(connection, connection.CredentialConnectionID);
            return credential?.Credentials?.ToPrivateKey() != null ? credential : TemplateManager.CreateMyPersonalPrivateKey(true);
        }

        private static Connection Find(Connection connection, string connectionID)
        {
            Guid id = connectionID.ToGuid();
            return DataSourceManager.FromConnection(connection)?.Engine.Find(id) ?? PrivateConnectionManager.Engine?.Find(id);
        }
    }
}
