using Daldevel.RemoteDesktopManager.Business;
using Daldevel.Utils;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Registry of the credential entry kinds (where a credential is kept or resolved from). The
    /// list is filled once and never changed; its order decides which descriptor Find returns.
    /// </summary>
    public static class CredentialTypeManager
    {
        /// <summary>
        /// The credential ID that means "as the folders above say".
        /// </summary>
        private const string InheritedCredentialID = "1310CF82-6FAB-4B7A-9EEA-3E2E451CA2CF";

        private static readonly List<CredentialResolverConnectionTypeDescriptor> descriptors = new List<CredentialResolverConnectionTypeDescriptor>
        {
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.Daldevel, "Username / Password", "Credentials"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.AzureVault, "Azure Key Vault", "AzureKeyVault"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.GenericDB, "Database", "Database"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.KeePass, "KeePass", "Keepass"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.LastPass, "LastPass", "LastPass"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.LastPass_EnterpriseTypeDescriptor, "LastPass Enterprise", "LastPass"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.Wallix, "Wallix", "PAM"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.AmazonSecretManager, "AWS Secrets Manager", "Cloud"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.AWSSecretManagers, "AWS Secrets Managers", "Cloud"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.Bitwarden, "Bitwarden", "Bitwarden"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.Daldevel_Cloud, "Daldevel Cloud", "Cloud"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.Daldevel_Hub_BusinessTypeDescriptor, "Daldevel Hub Business", "Hub"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.Daldevel_Password_Server, "Daldevel Password Server", "Vault"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.File, "File", "Document"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.Folder, "Folder", "Folder"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.Thycotic_Secret_Server, "Secret Server", "SecretServer"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.QuickConnect, "Quick Connect", "QuickConnect"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.EntrustCard, "Entrust Card", "CreditCard"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.Configuration_Manager, "Configuration Manager", "Credentials"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.Azure_DevOpsTypeDescriptor, "Azure DevOps", "Azure"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.HashiCorp_Vault, "HashiCorp Vault", "HashiCorpVault"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.Beyond_TrustTypeDescriptor, "BeyondTrust Password Safe", "BeyondTrustPasswordSafe"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.AzureActiveDirectory, "Azure Active Directory", "Azure"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.HSMVirtualResolver, "HSM", "EncryptionKey"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.Scripting, "Script", "ShellScript"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.Passbolt, "Passbolt", "Credentials"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.CyberArk, "CyberArk", "CyberArk"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.Keeper, "Keeper", "Keeper"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.OnePassword, "1Password", "OnePassword"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.Dashlane, "Dashlane", "Dashlane"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.ManageEngine, "ManageEngine", "PMPro"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.PasswordState, "Passwordstate", "Passwordstate"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.RoboForm, "RoboForm", "RoboForm"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.StickyPassword, "Sticky Password", "StickyPassword"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.ZohoVault, "Zoho Vault", "ZohoVault"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.TeamPass, "TeamPass", "Teampass"),
            new CredentialResolverConnectionTypeDescriptor(CredentialResolverConnectionType.Credential, "Private key", "PrivateKey"),
        };

        /// <summary>
        /// A copy, so callers cannot change the registry.
        /// </summary>
        public static CredentialResolverConnectionTypeDescriptor[] Descriptors => descriptors.ToArray();

        /// <summary>
        /// First descriptor of the kind whose sub-type matches, case-insensitively, null equal to
        /// empty; null when none.
        /// </summary>
        public static CredentialResolverConnectionTypeDescriptor Find(CredentialResolverConnectionType connectionType, string connectionSubType)
        {
            foreach (CredentialResolverConnectionTypeDescriptor descriptor in descriptors)
            {
                if (descriptor.ConnectionType == connectionType && descriptor.SubType.NullToEmpty().ToUpper() == connectionSubType.NullToEmpty().ToUpper())
                {
                    return descriptor;
                }
            }
            return null;
        }

        /// <summary>
        /// The descriptor of a credential entry, from its credential kind and sub-type; null for
        /// any other entry.
        /// </summary>
        public static CredentialResolverConnectionTypeDescriptor Find(Connection connection)
        {
            if (connection == null || connection.ConnectionType != ConnectionType.Credential)
            {
                return null;
            }
            return Find(connection.Credentials.CredentialType, connection.Credentials.ConnectionSubType);
        }

        /// <summary>
        /// Fills the entry's credential slot (destination: the VPN's credentials, else the entry's
        /// own) from the credential entry it takes them from: credentialConnection when given, else
        /// the entry with credentialConnectionID (engine, the entry's own when null, then the
        /// global vault, then the private vault), else the private vault's credential entry named
        /// privateVaultSearchString. For the VPN, the "inherited" marker ID takes the ID of the
        /// nearest folder (inheritedGroups, nearest last) that sets one. The password is given in
        /// clear by the credential's data source, or by its vault (ResolveVault); PasswordOnly copies
        /// the password alone. Returns
        /// the credential entry used, or null when there is none (the entry is left as it is).
        /// </summary>
        public static Connection PrepareCredentials(Connection connection, string credentialConnectionID, CredentialRepositoryDestination destination, string privateVaultSearchString, CredentialResolveMode resolveMode = CredentialResolveMode.Standard, ConnectionEngine engine = null, Connection credentialConnection = null, Connection[] inheritedGroups = null)
        {
            if (connection == null)
            {
                return null;
            }

            engine = engine ?? EngineCurrencyManager.FromConnection(connection);
            if (destination == CredentialRepositoryDestination.VpnCredentialConnection && credentialConnectionID == InheritedCredentialID)
            {
                inheritedGroups = inheritedGroups ?? GroupConnectionTypeManager.GetInheritedGroups(connection, true, engine);
                credentialConnectionID = Enumerable.Reverse(inheritedGroups).Select(g => g.VPN.VPNCredentialConnectionID).FirstOrDefault(id => id != InheritedCredentialID);
            }

            Connection credential = credentialConnection;
            if (credential == null && !string.IsNullOrEmpty(credentialConnectionID))
            {
                credential = engine.FindConnection(credentialConnectionID)
                    ?? EngineCurrencyManager.GlobalEngine?.FindConnection(credentialConnectionID)
                    ?? EngineCurrencyManager.PrivateVaultEngine?.FindConnection(credentialConnectionID);
            }
            else if (credential == null && !string.IsNullOrEmpty(privateVaultSearchString))
            {
                var search = new PrivateVaultSearchParameter { SearchString = privateVaultSearchString, ConnectionTypes = new[] { ConnectionType.Credential } };
                credential = EngineCurrencyManager.PrivateVaultEngine?.FindConnection(PrivateConnectionManager.FindConnectionIDByName(search).GetConnectionID());
            }

            if (Find(credential) == null)
            {
                return null;
            }

            CredentialsConnection source = credential.Credentials;
            string password = DataSourceManager.FromConnection(credential)?.ResolvePassword(source.Password) ?? source.Password;
            string userName = source.UserName;
            ResolveVault(source, ref userName, ref password);
            if (destination == CredentialRepositoryDestination.VpnCredentialConnection)
            {
                if (resolveMode != CredentialResolveMode.PasswordOnly)
                {
                    connection.VPN.UserName = userName;
                    connection.VPN.Domain = source.Domain;
                }
                connection.VPN.Password = password;
            }
            else
            {
                if (resolveMode != CredentialResolveMode.PasswordOnly)
                {
                    connection.Credentials.UserName = userName;
                    connection.Credentials.Domain = source.Domain;
                }
                connection.Credentials.Password = password;
            }

            return credential;
        }

        /// <summary>
        /// The user name and password kept in the vault of a 1Password (local vault), Zoho Vault,
        /// LastPass, TeamPass, Password Manager Pro or CyberArk credential entry, the vault signed
        /// in with the entry's own user name and password; other kinds keep their own. A vault
        /// that refuses gives none, after its refusal is shown.
        /// </summary>
        private static void ResolveVault(CredentialsConnection source, ref string userName, ref string password)
        {
            string[] found;
            try
            {
                switch (source.CredentialType)
                {
                    case CredentialResolverConnectionType.OnePassword:
                        OnePasswordManagement.KeychainItem item = null;
                        ServiceContainer.Resolve<Services.IOnePasswordService>().GetKeyChain(source)?.TryGetItem(source.OnePasswordUuid, out item);
                        found = new[] { item?.Username, item?.Password };
                        break;
                    case CredentialResolverConnectionType.ZohoVault:
                        var zoho = ZohoVaultManager.InitializeVault(userName, password, source.ZohoVaultPassphrase) ? ZohoVaultManager.GetAccount(source.ZohoVaultAccountID) : null;
                        found = new[] { zoho?.Username, zoho?.Password };
                        break;
                    case CredentialResolverConnectionType.LastPass:
                        var lastPass = ServiceContainer.Resolve<Services.ILastPassService>();
                        lastPass.Init(new CredentialsConnection { UserName = userName, Password = password });
                        lastPass.TryGetItem(source.LastPassAccountID, out var account);
                        found = new[] { account?.Username, account?.Password };
                        break;
                    case CredentialResolverConnectionType.TeamPass:
                        string[,] teamPass = ServiceContainer.Resolve<Services.ITeamPassService>().GetItem(source.TeamPassUrl, source.TeamPassApiKey, source.TeamPassItemID);
                        found = new[] { teamPass[0, 0], teamPass[0, 1] };
                        break;
                    case CredentialResolverConnectionType.ManageEngine:
                        var pmPro = ServiceContainer.Resolve<Services.IPMProService>();
                        found = new[] { pmPro.GetAccountName(source), pmPro.GetPassword(source) };
                        break;
                    case CredentialResolverConnectionType.CyberArk:
                        CyberArkAimPassword aim = ServiceContainer.Resolve<Services.ICyberArkAimService>().GetPassword(source.CyberArkAim);
                        found = new[] { aim.UserName, aim.Password };
                        break;
                    default:
                        return;
                }
            }
            catch (Exception ex)
            {
                LogManager.LogDebug(ex, false, true);
                Kernel.UIService.ShowErrorMessage(ex.GetBaseException().Message);
                found = new string[2];
            }

            userName = found[0];
            password = found[1];
        }

        /// <summary>
        /// Kind name followed by the sub-type, e.g. "KeePass" or "AddOn" + add-on ID.
        /// </summary>
        public static string GetTypeID(CredentialResolverConnectionType connectionType, string connectionSubType)
        {
            return connectionType.ToString() + connectionSubType;
        }
    }
}
