/*
 * Connects to 1Password through the static OnePasswordManager and keeps no state itself.
 * Initialize returns a Session for the given login data, Vaults lists vault information held by
 * the manager, and the GetKeyChain and SelectOnePasswordEntry overloads return keychains or single
 * entries.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Properties;
using OnePasswordManagement;
using PasswordManagerAccess.OnePassword;

namespace Daldevel.RemoteDesktopManager.Services
{
#pragma warning disable CS1591
    public class OnePasswordService : IOnePasswordService
    {
        public string ServiceName => @"OnePasswordService";

        /// <summary>
        /// Read from the manager on every access rather than cached in this service.
        /// </summary>
        public VaultInfo[] Vaults => OnePasswordManager.Vaults;

        /// <summary>
        /// The three GetKeyChain overloads take a database name, a name with a password, or a
        /// credentials connection, and pass each one on unchanged.
        /// </summary>
        public Keychain GetKeyChain(string databaseName)
        {
            return OnePasswordManager.GetKeyChain(databaseName);
        }

        public Keychain GetKeyChain(string databaseName, string password)
        {
            return OnePasswordManager.GetKeyChain(databaseName, password);
        }

        public Keychain GetKeyChain(CredentialsConnection credentialsConnection)
        {
            return OnePasswordManager.GetKeyChain(credentialsConnection);
        }

        public KeychainItem SelectOnePasswordEntry(CredentialsConnection credentialConnection)
        {
            return OnePasswordManager.SelectOnePasswordEntry(credentialConnection);
        }

        public Session Initialize(string username, string password, string accountKey, string uuid, string url, OnePasswordLoginMethod loginMethod)
        {
            return OnePasswordManager.Initialize(username, password, accountKey, uuid, url, loginMethod);
        }

        /// <summary>
        /// Matches the overload above except that the server is given as an OnePasswordWebEndpoint
        /// value instead of a url string.
        /// </summary>
        public Session Initialize(string username, string password, string accountKey, string uuid, OnePasswordWebEndpoint endpoint, OnePasswordLoginMethod loginMethod)
        {
            return OnePasswordManager.Initialize(username, password, accountKey, uuid, endpoint, loginMethod);
        }
    }
#pragma warning restore CS1591
}
