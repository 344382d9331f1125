using Daldevel.RemoteDesktopManager.Business;
using OnePasswordManagement;
using PasswordManagerAccess.OnePassword;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// 1Password: local vaults (keychains) and the online sign-in with its vault list.
    /// </summary>
    public interface IOnePasswordService : IService
    {
        VaultInfo[] Vaults { get; }

        Keychain GetKeyChain(string databaseName);

        Keychain GetKeyChain(string databaseName, string password);

        Keychain GetKeyChain(CredentialsConnection credentialsConnection);

        KeychainItem SelectOnePasswordEntry(CredentialsConnection credentialConnection);

        Session Initialize(string username, string password, string accountKey, string uuid, string url, OnePasswordLoginMethod loginMethod);

        Session Initialize(string username, string password, string accountKey, string uuid, OnePasswordWebEndpoint endpoint, OnePasswordLoginMethod loginMethod);
    }
}
