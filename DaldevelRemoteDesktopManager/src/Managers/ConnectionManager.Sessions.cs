using Daldevel.RemoteDesktopManager.Business;
using Daldevel.Utils;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Entry copies ready to open a session, and entry identity.
    /// </summary>
    public static partial class ConnectionManager
    {
        /// <summary>
        /// A copy of the entry (same ID) with its inherited VPN applied, its password in clear, the
        /// credentials of its credential entry and its private key, as a session or a VPN opens it;
        /// the stored entry is left as it is.
        /// </summary>
        public static Connection Prepare(Connection connection)
        {
            Connection prepared = connection.Clone(true, true);
            VPNManager.ApplyInheritedVPN(prepared);
            if (DataSourceManager.CurrentUIDataSource != null)
            {
                DataSourceManager.ResolvePasswords(prepared);
            }

            CredentialTypeManager.PrepareCredentials(prepared, prepared.CredentialConnectionID, CredentialRepositoryDestination.Default, prepared.CredentialPrivateVaultSearchString);
            PrivateKeyManager.ApplyPrivateKey(prepared);
            return prepared;
        }

        /// <summary>
        /// True when both are the same entry: same ID in the same repository.
        /// </summary>
        public static bool AreEquals(Connection connection1, Connection connection2)
        {
            return connection1 != null && connection2 != null && connection1.ID == connection2.ID
                && connection1.RepositoryID.NullToEmpty() == connection2.RepositoryID.NullToEmpty();
        }
    }
}
