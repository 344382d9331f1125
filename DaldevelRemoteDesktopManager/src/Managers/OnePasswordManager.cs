using System;
using System.Collections.Generic;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.RemoteDesktopManager.Business;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using PasswordManagerAccess.Common;
using Core;
using PasswordManagerAccess.OnePassword.Ui;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.Utils;
using OnePasswordManagement;
using PasswordManagerAccess.OnePassword;
using Daldevel.RemoteDesktopManager.Utils;
using System.Security;
using System.Text.RegularExpressions;
using PasswordManagerAccess.Common.Ui;
using PasswordManagerAccess.Duo;

namespace Daldevel.RemoteDesktopManager.Managers
{
    using Client = PasswordManagerAccess.OnePassword.Client;

    public static class OnePasswordManager
    {
        private static readonly string encryptionKey = ("{ENCRYPTION-KEY-PLACEHOLDER}");

        /// <summary>
        /// Set only after a login and ListAllVaults both succeed. A failed Initialize call leaves
        /// the list from the previous successful login in place.
        /// </summary>
        public static VaultInfo[] Vaults { get; set; }

        /// <summary>
        /// Static and shared by every caller, keyed with the default case-sensitive comparer. No
        /// code here removes an entry, so a passphrase stays cached for the life of the process.
        /// </summary>
        private static readonly Dictionary<string, SecureString> OnePasswordCredentialCache = new Dictionary<string, SecureString>();

        /// <summary>
        /// Adds the entry, or overwrites it if present, so each database name holds at most one
        /// passphrase.
        /// </summary>
        public static void AddDatabasePassword(string databaseName, SecureString password)
        {
            if (OnePasswordCredentialCache.ContainsKey(databaseName))
            {
                OnePasswordCredentialCache[databaseName] = password;
            }
            else
            {
                OnePasswordCredentialCache.Add(databaseName, password);
            }
        }

        /// <summary>
        /// Returns null both for an unknown name and for a name whose cached value is null.
        /// </summary>
        public static SecureString GetDatabasePassword(string databaseName)
        {
            if (OnePasswordCredentialCache.ContainsKey(databaseName))
            {
                return OnePasswordCredentialCache[databaseName];
            }
            return null;
        }

        /// <summary>
        /// Expands variables in the path before opening. Only an ArgumentException from Keychain is
        /// logged and turned into null; any other exception reaches the caller.
        /// </summary>
        public static OnePasswordManagement.Keychain GetKeyChain(string databaseName, string password)
        {
            var expandedPath = VariableManager.ExpandVariables(databaseName);
            try
            {
                return new Keychain(expandedPath, password);
            }
            catch (ArgumentException ex)
            {
                LogManager.LogSilentError(ex);
                return null;
            }
        }

        public static OnePasswordManagement.Keychain GetKeyChain(string databaseName)
        {
            Keychain keyChain;

            if (HasDatabasePassword(databaseName))
            {
                try
                {
                    // The cached SecureString is turned back into a plain string because Keychain
                    // takes a string. If it no longer opens the keychain, the entry stays cached,
                    // so later calls try it again instead of prompting.
                    keyChain = new Keychain(databaseName, StringUtils.SecureStringToString(OnePasswordCredentialCache[databaseName]));
                    
                }
                catch (ArgumentException e)
                {
                    LogManager.LogSilentError(e);
                    keyChain = null;
                }
            }
            else
            {
                // A canceled prompt returns null and caches nothing.
                var ret = UIService.ShowOnePasswordLogin(databaseName);

                if (ret.Canceled)
                    return null;
                // The passphrase is cached once it has opened the keychain, and later calls reuse it
                // without prompting again.
                try
                {
                    keyChain = new Keychain(databaseName, ret.Passphrase);
                    // Runs only when the constructor did not throw. A rejected passphrase
                    // therefore never reaches the cache, and the next call prompts again.
                    AddDatabasePassword(databaseName, ret.Passphrase.ToSecureString());
                }
                catch (ArgumentException e)
                {
                    LogManager.LogSilentError(e);
                    keyChain = null;
                }
            }
            return keyChain;
        } 

        /// <summary>
        /// Returns null when the connection names no database. With always-prompt set or no stored
        /// password, it takes the cache-or-prompt path. Otherwise it opens the keychain with the
        /// stored password, which is not added to the cache.
        /// </summary>
        public static OnePasswordManagement.Keychain GetKeyChain(CredentialsConnection credentialsConnection)
        {
            if (string.IsNullOrEmpty(credentialsConnection.OnePasswordDatabase))
                return null;

            if (credentialsConnection.OnePasswordAlwaysPromptForPassword || string.IsNullOrEmpty(credentialsConnection.OnePasswordDatabasePassword))
            {
                return GetKeyChain(credentialsConnection.OnePasswordDatabase);
            }

            try
            {
                return new Keychain(credentialsConnection.OnePasswordDatabase, credentialsConnection.OnePasswordDatabasePassword);
            }
            catch (ArgumentException e)
            {
                LogManager.LogSilentError(e);
                return null;
            }
        }

        public static bool HasDatabasePassword(string databaseName)
        {
            return OnePasswordCredentialCache.ContainsKey(databaseName);
        }

        public static Session Initialize(string username, string password, string accountKey, string uuid, string url, OnePasswordLoginMethod loginMethod)
        {

            try
            {
                url = Regex.Replace(url, "https://|http://", String.Empty, RegexOptions.IgnoreCase).TrimEnd('/');

                // A value that was only a scheme ends here, before any network call. A null url
                // makes Regex.Replace throw, and the catch below turns that into null.
                if (string.IsNullOrEmpty(url))
                    return null;

                var appInfo = new AppInfo()
                {
                    Name = ApplicationManager.ApplicationName,
                    Version = Application.ProductVersion
                };

                Session session = null;

                if (loginMethod == OnePasswordLoginMethod.SignInWithDevice)
                {
                    // The storage identifier is a hash of username plus domain, so each username
                    // and domain pair reads and writes its own remember-me entry.
                    var secureStorage = new OnePasswordSecureStorage(UnsafeEncryptionUtils.CreateSHAHash(username + url));


                    var credentials = new Credentials()
                    {
                        Username = username,
                        Password = password,
                        AccountKey = accountKey,
                        DeviceUuid = uuid,
                        Domain = url,

                    };

                    session = Client.LogIn(credentials, appInfo, new OnePasswordUI(), secureStorage);

                }
                else
                {
                    // In this branch the password parameter carries the service account token;
                    // username, accountKey and uuid are not used.
                    var serviceAccount = new ServiceAccount()
                    {
                        Token = password
                    };

                    session = Client.LogIn(serviceAccount, appInfo);
                }

                
                // If listing vaults throws, the new session is dropped and null is returned
                // through the catch.
                Vaults = Client.ListAllVaults(session);

                return session;
            }
            catch (Exception e)
            {
                // Every exception is logged at debug level and reduced to null, so callers get the
                // same result for a canceled prompt, bad credentials or a network failure.
                LogManager.LogDebug(e);
            }


            return null;
        }

        public static Session Initialize(string username, string password, string accountKey, string uuid, OnePasswordWebEndpoint webEndpoint, OnePasswordLoginMethod loginMethod)
        {
            try
            {
                // Global is also the result for any endpoint value the switch does not list.
                Region region = Region.Global;

                switch (webEndpoint)
                {
                    // Both of these endpoints go to the Global region.
                    case OnePasswordWebEndpoint.Ent1PasswordCom:
                    case OnePasswordWebEndpoint.CustomDomain:
                        region = Region.Global;
                        break;
                    case OnePasswordWebEndpoint.CaOnePasswordCom:
                        region = Region.Canada;
                        break;
                    case OnePasswordWebEndpoint.AccountsOnePasswordEu:
                        region = Region.Europe;
                        break;
                    default:
                        break;
                }

                // The domain comes only from the region, not from any text in the endpoint value.
                var domain = region.ToDomain();
                var appInfo = new AppInfo()
                {
                    Name = ApplicationManager.ApplicationName,
                    Version = Application.ProductVersion
                };

                Session session = null;

                if (loginMethod == OnePasswordLoginMethod.SignInWithDevice)
                {
                    // Hashed the same way as the URL overload. If both overloads end up with the
                    // same username and domain string, they share one remember-me entry.
                    var secureStorage = new OnePasswordSecureStorage(UnsafeEncryptionUtils.CreateSHAHash(username + domain));


                    var credentials = new Credentials()
                    {
                        Username = username,
                        Password = password,
                        AccountKey = accountKey,
                        DeviceUuid = uuid,
                        Domain = domain,
                        
                    };

                    session = Client.LogIn(credentials, appInfo, new OnePasswordUI(), secureStorage);

                }
                else
                {
                    var serviceAccount = new ServiceAccount()
                    {
                        Token = password
                    };
                    session = Client.LogIn(serviceAccount, appInfo);
                }

                Vaults = Client.ListAllVaults(session);

                return session;


            }
            catch (Exception e)
            {
                LogManager.LogDebug(e);
            }

            return null;
        }

        public class OnePasswordSecureStorage : ISecureStorage
        {
            private readonly string identifier;

            public OnePasswordSecureStorage(string identifier)
            {
                this.identifier = identifier;
            }

            public string LoadString(string name)
            {
                // Entries are matched by identifier prefix alone; the name argument plays no part
                // in the lookup.
                var key = this.identifier;

                foreach (var v in OptionManager.OptionExtension.OnePasswordWebRememberMeList)
                {
                    if (v.StartsWith(key))
                    {
                        var splittedString = v.Split(new[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

                        if (splittedString.Length == 2)
                        {
                            return ObfuscationUtils.Deobfuscate(splittedString[1], encryptionKey);
                        }
                    }
                }

                return null;
            }

            public void StoreString(string name, string value)
            {
                var key = this.identifier;
                var list = OptionManager.OptionExtension.OnePasswordWebRememberMeList;

                // Scans from the end, so the last matching string is replaced in place; if nothing
                // matches, a new string is appended. LoadString scans from the start, so the two
                // pick the same entry only when just one string matches.
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    if (list[i].StartsWith(key))
                    {
                        list[i] = identifier + "|" + ObfuscationUtils.Obfuscate(value, encryptionKey);
                        return;
                    }
                }

                list.Add(identifier + "|" + ObfuscationUtils.Obfuscate(value, encryptionKey));
                return;
            }
        }

        /// <summary>
        /// Values run 0 to 4 in order: Running is 0, NotInstalled 1, NotRunning 2, UserAbort 3,
        /// WrongVersion 4.
        /// </summary>
        public enum OnePasswordStatus
        {
            Running = 0,
            NotInstalled,
            NotRunning,
            UserAbort,
            WrongVersion

        }

        /// <summary>
        /// Connects the client's 1Password and Duo prompts to the program's dialogs. A canceled
        /// dialog becomes Passcode.Cancel, or null for the Duo factor choice.
        /// </summary>
        public class OnePasswordUI : IUi, IDuoUi
        {
            public PasswordManagerAccess.OnePassword.Ui.Passcode ProvideGoogleAuthPasscode()
            {

                // Google Authenticator codes are asked for with the remember-me option shown.
                return ProvideTwoFactor(true, PasswordManagerAccessTwoFactorMode.GoogleAuth);
            }

            public PasswordManagerAccess.OnePassword.Ui.Passcode ProvideWebAuthnRememberMe()
            {
                var result = UIManager.ShowYesNoCancelMessage(ImageResources.DashboardOnePasswordLarge, MsgResources.AuthenticationWillContinueUsingWebAuthnDoYouWantToProceed, UIResources.mnuProceed, UIResources.lblProceedAndRememberThisDevice);

                // Yes continues without remembering the device. No is the button labeled to
                // proceed and remember the device, so it sets remember to true. Any other result
                // cancels.
                switch (result)
                {
                    case DialogResult.Yes:
                        return new PasswordManagerAccess.OnePassword.Ui.Passcode(string.Empty, false);
                    case DialogResult.No:
                        return new PasswordManagerAccess.OnePassword.Ui.Passcode(string.Empty, true);
                    default:
                        return PasswordManagerAccess.OnePassword.Ui.Passcode.Cancel;
                }
            }

            // Duo UI


            public DuoChoice ChooseDuoFactor(DuoDevice[] devices)
            {
                var result = UIService.ShowPasswordManagerAccessDuo2FA(devices, true, false, false);

                if (result.Canceled)
                    return null;

                // The remember flag passed to DuoChoice is always false.
                return new DuoChoice(result.DuoDevice, result.DuoFactor, false);
            }

            public string ProvideDuoPasscode(DuoDevice device)
            {
                // Asked for without a remember-me option; only the code text goes back to the Duo
                // client.
                var code = ProvideTwoFactor(false, PasswordManagerAccessTwoFactorMode.DuoPasscode);

                return code.Code;
            }

            /// <summary>
            /// Duo status updates are ignored.
            /// </summary>
            public void UpdateDuoStatus(DuoStatus status, string text)
            {
            }

            private PasswordManagerAccess.OnePassword.Ui.Passcode ProvideTwoFactor(bool rememberMeVisible, PasswordManagerAccessTwoFactorMode mode)
            {
                var code = UIService.ShowPasswordManagementTwoFactorLogin(mode, rememberMeVisible);

                if (code.Canceled)
                    return PasswordManagerAccess.OnePassword.Ui.Passcode.Cancel;

                // Carries both the entered code and the dialog's remember choice back to the
                // client.
                return new PasswordManagerAccess.OnePassword.Ui.Passcode(code.Result, code.Remember);
            }
        }

        public static KeychainItem SelectOnePasswordEntry(CredentialsConnection credentialConnection)
        {
            Keychain keychain = null;
            if (!string.IsNullOrEmpty(credentialConnection.OnePasswordDatabase))
            {
                try
                {
                    // An ArgumentException whose ParamName is "folder" shows a message and stops
                    // here. Any other ArgumentException leaves keychain null, and that case is
                    // handled just below.
                    keychain = GetKeyChain(credentialConnection);
                }
                catch (ArgumentException e)
                {
                    if (e.ParamName == "folder")
                    {
                        LogManager.LogSilentError(e);
                        UIService.ShowMessage(MsgResources.UnableToOpenOnePasswordDataFolder);
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogManager.LogSilentError(ex);
                    return null;
                }
            }

            if (keychain == null)
            {
                LogManager.LogSilentError ("Unable to get KeyChain");
                return null;
            }

            // When the picker is canceled, uuid stays empty and is still passed to TryGetItem
            // below.
            var uuid = string.Empty;

            var responseEntry = UIService.ShowSelectOnePasswordEntry(credentialConnection);

            if (!responseEntry.Canceled)
                uuid = responseEntry.UuId;

            KeychainItem item;

            // A missing item is logged with the connection's 1Password name, and the user is shown
            // the deleted-entry message before null is returned.
            if (!keychain.TryGetItem(uuid, out item))
            {
                LogManager.LogSilentError("Unable to find credential in 1Password : " + credentialConnection.OnePasswordName); 
                UIService.ShowMessage(MsgResources.UnableToLoadOnePasswordEntryHasItBeenDeleted);
                return null;
            }

            return item;
        }
    }
}
