// Stand-in for PasswordManagerAccess.LastPass: the LastPass sign-in can't be had here, so Vault.Open signs in against
// the "LastPass" section of the local JSON file (see LocalStore). Only what the program calls.
namespace PasswordManagerAccess.LastPass
{
    /// <summary>
    /// An open LastPass vault and its accounts.
    /// </summary>
    public class Vault
    {
        private Vault(Account[] accounts)
        {
            Accounts = accounts;
        }

        public Account[] Accounts { get; }

        /// <summary>
        /// Refuses a wrong password or second-factor code (asked through ui when the account has one; null is a
        /// cancelled prompt).
        /// </summary>
        public static Vault Open(string username, string password, IUi ui)
        {
            var account = LocalStore.SignIn(LocalStore.Load().LastPass, username, password);
            if (!string.IsNullOrEmpty(account.GoogleAuthCode))
            {
                var code = ui.ProvideGoogleAuthPasscode();
                if (code == null)
                {
                    throw new OperationCanceledException("Canceled by the user.");
                }

                if (code != account.GoogleAuthCode)
                {
                    throw new UnauthorizedAccessException("Invalid second factor code.");
                }
            }

            return new Vault(account.Accounts.Select(a => new Account(a.Id, a.Name, a.Username, a.Password)).ToArray());
        }
    }

    /// <summary>
    /// The second-factor prompt of a LastPass sign-in; null is a cancelled prompt.
    /// </summary>
    public interface IUi
    {
        string ProvideGoogleAuthPasscode();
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
}
