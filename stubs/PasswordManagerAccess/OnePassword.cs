// Stand-in for PasswordManagerAccess.OnePassword: the 1Password sign-in can't be had here, so Client signs in against
// the "OnePassword" section of the local JSON file (see LocalStore). Only what the program calls.
using PasswordManagerAccess.Common;

namespace PasswordManagerAccess.OnePassword
{
    /// <summary>
    /// The application that signs in.
    /// </summary>
    public class AppInfo
    {
        public string Name { get; set; }

        public string Version { get; set; }
    }

    /// <summary>
    /// A user's sign-in on a 1Password server (Domain is the server's host name).
    /// </summary>
    public class Credentials
    {
        public string Username { get; set; }

        public string Password { get; set; }

        public string AccountKey { get; set; }

        public string DeviceUuid { get; set; }

        public string Domain { get; set; }
    }

    /// <summary>
    /// A service account's sign-in by token.
    /// </summary>
    public class ServiceAccount
    {
        public string Token { get; set; }
    }

    /// <summary>
    /// The 1Password servers.
    /// </summary>
    public enum Region
    {
        Global,
        Europe,
        Canada,
    }

    /// <summary>
    /// The host name of a region's server.
    /// </summary>
    public static class RegionExtensions
    {
        public static string ToDomain(this Region region)
        {
            switch (region)
            {
                case Region.Europe:
                    return "my.1password.eu";
                case Region.Canada:
                    return "my.1password.ca";
                default:
                    return "my.1password.com";
            }
        }
    }

    /// <summary>
    /// A signed-in account.
    /// </summary>
    public class Session
    {
        internal Session(StoreAccount account)
        {
            Account = account;
        }

        internal StoreAccount Account { get; }
    }

    /// <summary>
    /// A vault of the signed-in account.
    /// </summary>
    public class VaultInfo
    {
        public string Id { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// Signs in and lists vaults.
    /// </summary>
    public static class Client
    {
        /// <summary>
        /// The storage key of the remembered device.
        /// </summary>
        private const string RememberMeKey = "remember-me-token";

        /// <summary>
        /// Refuses a wrong password or account key. When the account has a Google-Authenticator code, a device
        /// remembered in storage signs in without it; otherwise the code is asked through ui, and remembered when
        /// the user asks to.
        /// </summary>
        public static Session LogIn(Credentials credentials, AppInfo app, Ui.IUi ui, ISecureStorage storage)
        {
            var account = LocalStore.SignIn(LocalStore.Load().OnePassword, credentials.Username, credentials.Password, credentials.Domain);
            if (account.AccountKey != credentials.AccountKey)
            {
                throw new UnauthorizedAccessException("Invalid account key.");
            }

            if (!string.IsNullOrEmpty(account.GoogleAuthCode))
            {
                string deviceToken = "device:" + credentials.DeviceUuid;
                if (storage.LoadString(RememberMeKey) != deviceToken)
                {
                    var passcode = ui.ProvideGoogleAuthPasscode();
                    if (passcode == Ui.Passcode.Cancel)
                    {
                        throw new OperationCanceledException("Canceled by the user.");
                    }

                    if (passcode.Code != account.GoogleAuthCode)
                    {
                        throw new UnauthorizedAccessException("Invalid second factor code.");
                    }

                    if (passcode.RememberMe)
                    {
                        storage.StoreString(RememberMeKey, deviceToken);
                    }
                }
            }

            return new Session(account);
        }

        public static Session LogIn(ServiceAccount serviceAccount, AppInfo app)
        {
            var account = (LocalStore.Load().OnePassword ?? new List<StoreAccount>()).FirstOrDefault(a => !string.IsNullOrEmpty(a.Token) && a.Token == serviceAccount.Token);
            if (account == null)
            {
                throw new UnauthorizedAccessException("Invalid service account token.");
            }

            return new Session(account);
        }

        public static VaultInfo[] ListAllVaults(Session session)
        {
            return session.Account.Vaults.Select(v => new VaultInfo { Id = v.Id, Name = v.Name }).ToArray();
        }
    }
}

namespace PasswordManagerAccess.OnePassword.Ui
{
    /// <summary>
    /// The second-factor prompts a 1Password sign-in may make.
    /// </summary>
    public interface IUi : Duo.IDuoUi
    {
        Passcode ProvideGoogleAuthPasscode();

        Passcode ProvideWebAuthnRememberMe();
    }

    /// <summary>
    /// A code the user typed, and whether to remember the device.
    /// </summary>
    public class Passcode
    {
        /// <summary>
        /// The answer of a cancelled prompt.
        /// </summary>
        public static readonly Passcode Cancel = new Passcode(null, false);

        public Passcode(string code, bool rememberMe)
        {
            Code = code;
            RememberMe = rememberMe;
        }

        public string Code { get; }

        public bool RememberMe { get; }
    }
}
