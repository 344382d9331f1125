using System;

using PasswordManagerAccess;
using PasswordManagerAccess.Common;
using PasswordManagerAccess.ZohoVault;

using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.CredentialEntries;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.RemoteDesktopManager.Kernel;


namespace Daldevel.RemoteDesktopManager.Managers
{
    public static class ZohoVaultManager
    {
        private static PasswordManagerAccess.ZohoVault.Vault vault;

        public static bool IsInitialized { get; set; }

        /// <summary>
        /// Returns null when the vault is not open or no account id matches, ignoring case.
        /// </summary>
        public static PasswordManagerAccess.ZohoVault.Account GetAccount(string id)
        {
            if (!IsInitialized || vault == null)
                return null;

            foreach (var account in vault.Accounts)
            {
                if (account.Id.ToLowerInvariant() != id.ToLowerInvariant())
                    continue;

                return account;
            }

            return null;
        }

        /// <summary>
        /// Returns an empty array rather than null when the vault is not open.
        /// </summary>
        public static PasswordManagerAccess.ZohoVault.Account[] GetAccounts()
        {
            if (!IsInitialized || vault == null)
                return new PasswordManagerAccess.ZohoVault.Account[]{};

            return vault.Accounts;
        }

        /// <summary>
        /// Answers the library's two-factor request with a code the user types; the false flag is
        /// passed through unchanged.
        /// </summary>
        public class ZohoVaultTwoFactor : Ui.IUi
        {
            public Ui.Passcode ProvideGoogleAuthPasscode()
            {
                return new Ui.Passcode(UIService.ShowZohoVaultTwoFactorAuthentification(), false);
            }
        }

        /// <summary>
        /// On failure the error is logged and shown, and IsInitialized keeps its previous value.
        /// </summary>
        public static bool InitializeVault(string username, string password, string passphrase)
        {
            try
            {
                vault = PasswordManagerAccess.ZohoVault.Vault.Open(username, password, passphrase, new ZohoVaultTwoFactor(), new NullStorage());
                IsInitialized = true;

                return true;
            }
            catch (Exception ex)
            {
                LogManager.LogDebug(ex, false, true);
                UIService.ShowErrorMessage(ex.Message);
            }

            return false;
        }
    }
}
