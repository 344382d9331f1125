// Stand-in for PasswordManagerAccess.ZohoVault: the Zoho Vault sign-in can't be had here, so Vault.Open signs in
// against the "ZohoVault" section of the local JSON file (see LocalStore). Only what the program calls.
using PasswordManagerAccess.Common;

namespace PasswordManagerAccess.ZohoVault
{
    /// <summary>
    /// An open Zoho vault and its accounts.
    /// </summary>
    public class Vault
    {
        private Vault(Account[] accounts)
        {
            Accounts = accounts;
        }

        public Account[] Accounts { get; }

        /// <summary>
        /// Refuses a wrong password, second-factor code (asked through ui when the account has one) or passphrase.
        /// </summary>
        public static Vault Open(string username, string password, string passphrase, Ui.IUi ui, ISecureStorage storage)
        {
            var account = LocalStore.SignIn(LocalStore.Load().ZohoVault, username, password);
            if (!string.IsNullOrEmpty(account.GoogleAuthCode) && ui.ProvideGoogleAuthPasscode().Code != account.GoogleAuthCode)
            {
                throw new UnauthorizedAccessException("Invalid second factor code.");
            }

            if (account.Passphrase != passphrase)
            {
                throw new UnauthorizedAccessException("Invalid passphrase.");
            }

            return new Vault(account.Accounts.Select(a => new Account(a.Id, a.Name, a.Username, a.Password)).ToArray());
        }
    }

    /// <summary>
    /// An account kept in the vault.
    /// </summary>
    public class Account
    {
        public Account(string id, string name, string username, string password)
        {
            Id = id;
            Name = name;
            Username = username;
            Password = password;
        }

        public string Id { get; }

        public string Name { get; }

        public string Username { get; }

        public string Password { get; }
    }

    /// <summary>
    /// The second-factor prompt of a Zoho sign-in.
    /// </summary>
    public static class Ui
    {
        public interface IUi
        {
            Passcode ProvideGoogleAuthPasscode();
        }

        /// <summary>
        /// A code the user typed, and whether to remember the device.
        /// </summary>
        public class Passcode
        {
            public Passcode(string code, bool rememberMe)
            {
                Code = code;
                RememberMe = rememberMe;
            }

            public string Code { get; }

            public bool RememberMe { get; }
        }
    }
}
