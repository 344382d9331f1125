// Stand-in for the sign-in services of PasswordManagerAccess (1Password, Zoho Vault, LastPass), which can't be had here:
// the accounts and their vault items are read from a local JSON file named by LocalStore.FileName.
using Newtonsoft.Json;

namespace PasswordManagerAccess
{
    /// <summary>
    /// The local JSON file that stands in for the online services. Its sections "OnePassword", "ZohoVault" and
    /// "LastPass" each list the accounts that can sign in, with their password, optional Google-Authenticator code
    /// and vault items.
    /// </summary>
    public static class LocalStore
    {
        /// <summary>
        /// The JSON file; by default the one named by the environment variable DALDEVEL_PASSWORD_MANAGER_STORE.
        /// </summary>
        public static string FileName { get; set; } = Environment.GetEnvironmentVariable("DALDEVEL_PASSWORD_MANAGER_STORE");

        internal static StoreFile Load()
        {
            if (string.IsNullOrEmpty(FileName) || !File.Exists(FileName))
            {
                throw new InvalidOperationException("The password manager cannot be reached.");
            }

            return JsonConvert.DeserializeObject<StoreFile>(File.ReadAllText(FileName)) ?? new StoreFile();
        }

        /// <summary>
        /// The account whose user name (and domain, when given) matches and whose password is right; otherwise
        /// the sign-in is refused.
        /// </summary>
        internal static StoreAccount SignIn(List<StoreAccount> accounts, string username, string password, string domain = null)
        {
            var account = (accounts ?? new List<StoreAccount>()).FirstOrDefault(a =>
                string.Equals(a.Username, username, StringComparison.OrdinalIgnoreCase)
                && (domain == null || string.Equals(a.Domain, domain, StringComparison.OrdinalIgnoreCase)));
            if (account == null || account.Password != password)
            {
                throw new UnauthorizedAccessException("Invalid username or password.");
            }

            return account;
        }
    }

    internal class StoreFile
    {
        public List<StoreAccount> OnePassword { get; set; }

        public List<StoreAccount> ZohoVault { get; set; }

        public List<StoreAccount> LastPass { get; set; }
    }

    internal class StoreAccount
    {
        public string Domain { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public string AccountKey { get; set; }

        public string Passphrase { get; set; }

        public string Token { get; set; }

        public string GoogleAuthCode { get; set; }

        public List<StoreItem> Vaults { get; set; } = new List<StoreItem>();

        public List<StoreItem> Accounts { get; set; } = new List<StoreItem>();
    }

    internal class StoreItem
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }
    }
}
