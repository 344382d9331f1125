using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Kernel;
using PasswordManagerAccess.LastPass;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The open LastPass vault of this session, signed in with a credential entry's user name and password; the
    /// second factor is asked through the UI.
    /// </summary>
    public static class LastPassManager
    {
        private static Vault vault;

        public static bool IsInitialized => vault != null;

        /// <summary>
        /// The vault's accounts; empty when it is not open.
        /// </summary>
        public static IEnumerable<Account> AccountList()
        {
            return vault?.Accounts ?? new Account[0];
        }

        /// <summary>
        /// Opens the vault. On failure the error is logged and shown, and the vault is closed. The stand-in
        /// sign-in takes the user name and password as stored in every resolve mode.
        /// </summary>
        public static void Init(CredentialsConnection credentialsConnection, CredentialResolveMode resolveMode)
        {
            vault = null;
            try
            {
                vault = Vault.Open(VariableManager.ExpandVariables(credentialsConnection.UserName), credentialsConnection.Password, new LastPassTwoFactor());
            }
            catch (Exception ex)
            {
                LogManager.LogDebug(ex, false, true);
                UIService.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Opens the vault when needed and lets the user choose an account; null when cancelled or not open.
        /// </summary>
        public static Account SelectLastPassEntry(CredentialsConnection credentialConnection)
        {
            if (!IsInitialized)
            {
                Init(credentialConnection, CredentialResolveMode.Standard);
            }

            if (!IsInitialized)
            {
                return null;
            }

            return UIService.ShowSelectLastPassEntry(vault.Accounts);
        }

        /// <summary>
        /// The account with this ID (ignoring case) in the open vault.
        /// </summary>
        public static bool TryGetItem(string accountId, out Account account)
        {
            account = AccountList().FirstOrDefault(a => string.Equals(a.Id, accountId, StringComparison.OrdinalIgnoreCase));
            return account != null;
        }

        /// <summary>
        /// Asks the user for the Google-Authenticator code; null when cancelled.
        /// </summary>
        private class LastPassTwoFactor : IUi
        {
            public string ProvideGoogleAuthPasscode()
            {
                var code = UIService.ShowPasswordManagementTwoFactorLogin(PasswordManagerAccessTwoFactorMode.GoogleAuth, false);
                return code.Canceled ? null : code.Result;
            }
        }
    }
}
