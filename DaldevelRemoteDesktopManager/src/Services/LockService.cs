using System;
using Daldevel.Cryptography;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Business.LucidAuthentication;
using Daldevel.RemoteDesktopManager.Properties;
using Daldevel.Utils;
using RemoteDesktopManager.Business.Shared.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Application lock and unlock; all persistent lock state lives in LockManager, this class only
    /// keeps a reentrancy flag.
    /// </summary>
    public class LockService : ILockService
    {
        /// <summary>
        /// True only while EnsureApplicationUnlocked is running, to block nested unlock attempts.
        /// </summary>
        private bool checkingEnsureUnlocked;

        public bool CanLockApplication => Managers.LockManager.CanLockApplication;

        public bool CanLockWithApplicationPassword => Managers.LockManager.CanLockWithApplicationPassword;

        /// <summary>Checks if <c>Options.DuoLock</c> is true.</summary>
        /// <returns>If <c>Options.DuoLock</c> is true.</returns>
        public bool CanLockWithDuo => Managers.LockManager.CanLockWithDuo;

        /// <summary>Checks if <c>Options.GoogleAuthenticator</c> is true.</summary>
        /// <returns>Returns <c>true</c> if <c>Options.GoogleAuthenticator</c> is true.</returns>
        public bool CanLockWithGoogleAuthenticator => Managers.LockManager.CanLockWithGoogleAuthenticator;

        /// <summary>Checks if <c>Options.EntrepriseLogon</c> is true.</summary>
        /// <returns><b>True</b> if <c>Options.EntrepriseLogon</c> is true, else <b>false</b>.</returns>
        public bool CanLockWithWindowsPassword => Managers.LockManager.CanLockWithWindowsPassword;

        /// <summary>Checks if <c>Options.YubikeyLock</c> is true.</summary>
        /// <returns>Returns <c>true</c> if <c>Options.YubikeyLock</c> is true.</returns>
        public bool CanLockWithYubikey => Managers.LockManager.CanLockWithYubikey;

        /// <summary>Gets and sets the <c>DuoAuthenticationAccountName</c> information.</summary>
        /// <returns><b>Options.DuoAuthenticationAccountName</b> the string representing the <c>DuoAuthenticationAccountName</c>.</returns>
        public string DuoAuthenticationAccountName
        {
            get => Managers.LockManager.DuoAuthenticationAccountName;
            set => Managers.LockManager.DuoAuthenticationAccountName = value;
        }

        /// <summary>Gets and sets the <c>GoogleAuthenticatorKey</c> information.</summary>
        /// <returns><b>Options.GoogleAuthenticatorKey</b> the string representing the <c>GoogleAuthenticatorKey</c>.</returns>
        public string GoogleAuthenticatorKey
        {
            get => Managers.LockManager.GoogleAuthenticatorKey;
            set => Managers.LockManager.GoogleAuthenticatorKey = value;
        }

        /// <summary>Gets the <c>IntegratedValue</c>.</summary>
        /// <returns>The <b>IntegratedValue</b> string.</returns>
        public string IntegratedValue => Managers.LockManager.IntegratedValue;

        /// <summary>Gets the <c>Locked</c>.</summary>
        public bool IsLocked => Managers.LockManager.IsLocked;

        /// <summary>Gets and sets the <c>ProtectWithFingerprint</c>.</summary>
        public bool ProtectWithFingerprint
        {
            get => Managers.LockManager.ProtectWithFingerprint;
            set => Managers.LockManager.ProtectWithFingerprint = value;
        }

        /// <summary>Gets the <c>ServiceName</c>.</summary>
        public string ServiceName => @"LockService";

        /// <summary>Gets and sets the <c>Yubikey</c>.</summary>
        public string Yubikey
        {
            get => Managers.LockManager.Yubikey;
            set => Managers.LockManager.Yubikey = value;
        }

        /// <summary>Clears defined values for <c>DataSouceEncryption</c>, <c>DataSouceEncryptionKeyMethod</c>, <c>DataSouceEncryptionKey</c>, <c>ApplicationPasswordLock</c> and <c>ApplicationPassword</c> from <c>Options</c>.</summary>
        public void ClearApplicationLogon()
        {
            Managers.LockManager.ClearApplicationLogon();
        }

        /// <summary>Disconnects from a <c>DataSource</c>.</summary>
        /// <param name="state">The state of the lock for when we unlocking.</param>
        public void DisconnectDataSource(AutoDisconnectState state)
        {
            // Only an explicit DefaultBoolean.True goes offline; any other value logs off instead.
            if (Managers.EngineCurrencyManager.DataSourceEngine.DataSourceSettings.AutoLockGoOfflineIfAvailable == DefaultBoolean.True)
            {
                Managers.OfflineManager.GoOffline(Managers.EngineCurrencyManager.CurrentUIEngine,  true);
            }
            else
            {
                Managers.ConnectionManager.Logoff(true);
            }

            // Set after going offline or logging off.
            Managers.LockManager.AutoDisconnectState = state;
        }

        /// <summary>
        ///     Ensure that the application is unlocked. If it is locked, the UI is used to unlock it if needed.
        /// </summary>
        /// <param name="password">Password of masterlock</param>
        /// <param name="localKeyAlreadyObtained">Indicates if the local key has already been obtained when creating the lock info.</param>
        public bool EnsureApplicationUnlocked(string password, bool localKeyAlreadyObtained = false)
        {
            if (!IsLocked)
            {
                return true;
            }

            // A nested call while an unlock is in progress returns false instead of opening a
            // second prompt.
            if (checkingEnsureUnlocked)
            {
                return false;
            }

            // The flag is cleared in finally so an exception during logon does not leave later
            // calls always failing.
            checkingEnsureUnlocked = true;
            try
            {
                return ApplicationLogon(password);
            }
            finally
            {
                checkingEnsureUnlocked = false;
            }
        }

        /// <summary>Validate Two Factor Authentication for datasource when opening the datasource</summary>
        /// <returns>True if the datasource is unlocked.</returns>
        public bool EnsureDataSourceUnlockedTwoFactor(TwoFactorInfo mfaInfo)
        {
            return Managers.LockManager.EnsureDataSourceUnlockedTwoFactor(mfaInfo);
        }

        /// <summary>
        ///     Ensure that a datasource is unlocked. A datasource can be unlocked by the "master password" (Duo Security or
        ///     another one), Hardware key or password.
        /// </summary>
        /// <returns>True if the datasource is unlocked.</returns>
        public bool EnsureDataSourceUnlockedTwoFactorLegacy(BaseConnectionDataSource dataSource)
        {
            return Managers.LockManager.EnsureDataSourceUnlockedTwoFactorLegacy(dataSource);
        }

        /// <summary>
        /// Decides the lock state at startup. Any sign of an application password locks right away
        /// without loading sensitive options, so nothing is migrated before that password is known.
        /// </summary>
        public void EnsureLockedIfNeeded()
        {
			// Do not try to migrate if we have a pending ApplicationPassword. It will be lost.
			if (!string.IsNullOrEmpty(Managers.LockManager.ApplicationPassword) ||
				Managers.LockManager.CanLockWithApplicationPassword ||
				Managers.OptionManager.Options.ApplicationPasswordEncrypt ||
				Managers.OptionManager.OptionEncryption.IsEncryptedByLock)
            {
                Managers.LockManager.IsLocked = true;
                return;
            }

            // Otherwise sensitive options must be loaded first, since the second-factor keys
            // checked next come from them.
            LoadAndMigrateSensitive();
            // Locked if any second factor is configured; with none, the application starts
            // unlocked.
            Managers.LockManager.IsLocked = !string.IsNullOrEmpty(Managers.LockManager.DuoKey)
                                            || !string.IsNullOrEmpty(Managers.LockManager.Yubikey)
                                            || !string.IsNullOrEmpty(Managers.LockManager.GoogleAuthenticatorKey)
                                            || Managers.LockManager.ProtectWithFingerprint;
        }

        /// <summary>Lock Application.</summary>
        /// <param name="minimize">If true, it minimizes the application.</param>
        /// <param name="isAutomatic">If true, it locks automatically.</param>
        public void Lock(bool minimize, bool isAutomatic = false)
        {
            Managers.LockManager.Lock(minimize, isAutomatic);
        }

        /// <summary>Saves <c>pwd</c> in <c>Options.ApplicationPassword</c>.</summary>
        /// <param name="password"> Password</param>
        /// <param name="nIterations">Number of iterations</param>
        public void SaveApplicationLogon(string password, int nIterations = 1000)
        {
            Managers.LockManager.SaveApplicationLogon(password, nIterations);
        }

        /// <summary>
        /// Sets the important flags for the program to be launched with Integrated Security Password.
        /// </summary>
        public void SaveIntegratedFlag()
        {
            Managers.LockManager.SaveIntegratedFlag();
        }

        /// <summary>
        /// Order matters: the password is checked first, because loading sensitive options may need
        /// the decrypted options; the second factors are then checked Yubikey, Google
        /// Authenticator, Duo, and any failure stops the rest.
        /// </summary>
        private static bool ApplicationLogon(string password)
        {
            /* based on the lock info(many different order possible), it will validate/unlock using password or window authentification or google authenticator or hardware key*/
            if (!ValidateApplicationPasswordLogon(password))
            {
                return false;
            }

            LoadAndMigrateSensitive();
            try
            {
                //check for third party
                if (!Managers.TwoFactorManager.YubikeyDescriptor.ValidateApplicationMode())
                {
                    return false;
                }

                if (!Managers.TwoFactorManager.GoogleAuthenticatorDescriptor.ValidateApplicationMode())
                {
                    return false;
                }

                if (!Managers.TwoFactorManager.DuoDescriptor.ValidateApplicationMode())
                {
                    return false;
                }
            }
            catch (UserSecurityConnectionException ex)
            {
                Managers.LogManager.LogSilentError(ex);
                return false;
            }

            // Cleared only after every check passed.
            Managers.LockManager.IsLocked = false;
            return true;
        }

        /// <summary>
        /// When options are not encrypted by the lock, the local key must be set before sensitive
        /// options load.
        /// </summary>
        private static void LoadAndMigrateSensitive()
        {
            // Must be loaded at startup, because it's used for migration and startup stuff like datasource/users load/migration.
            if (!Managers.OptionManager.OptionEncryption.IsEncryptedByLock)
            {
                // A missing stored key is logged and replaced with a new 32-byte key, which is
                // saved at once so later runs reuse it.
                if (ArrayUtils.IsNullOrEmpty(Managers.OptionManager.OptionEncryption.LocalKeyStored))
                {
                    Managers.LogManager.LogSilentError(new Exception("ApplicationLogon: LocalKeyStored is null!"));
                    Managers.OptionManager.OptionEncryption.LocalKeyStored = Managed.GenerateKey(32);
                    Managers.OptionManager.SaveOptionsEncryption();
                }

                LocalEncryptionManager.Key = Managers.OptionManager.OptionEncryption.LocalKeyStored;
            }

            // Load must come before migration, which moves options into the loaded sensitive set;
            // users are initialized last.
            Managers.OptionManager.LoadSensitiveOptions();
            Managers.OptionManager.MigrateOptionsToSensitive();
            LucidAuthentication.InitializeUsers();
        }

        /// <summary>Warning! Because the value we get here might be calculated, we must not modify this value and pass it back to any setter.</summary>
        private static void ExtractLockInfo(out string password)
        {
            Managers.LockManager.ExtractLockInfo(out password);
        }

        /// <summary>
        /// Returns true without any check only when no password is stored, options are not
        /// password-encrypted and no hash exists.
        /// </summary>
        private static bool ValidateApplicationPasswordLogon(string userPassword)
        {
            ExtractLockInfo(out var password);

            if (string.IsNullOrEmpty(password) && !Managers.OptionManager.Options.ApplicationPasswordEncrypt && Managers.OptionManager.OptionEncryption.Hash == null)
            {
                // the verification is not needed, because application password is not set and encryption is not using it
                return true;
            }

            // Set before validating, so a failed check leaves the application locked.
            Managers.LockManager.IsLocked = true;

            if (Managers.LockManager.IsIntegratedSecurityPassword(password))
            {
                // if integrated security
                // attempt to validate as if it's the windows credentials
                return Managers.LockManager.ValidateIntegratedSecurity(Environment.UserName, userPassword);
            }

            if (Managers.LockManager.ValidateApplicationLogon(userPassword))
            {
                // Options are decrypted only after the password is accepted, with the password the
                // user typed.
                Managers.LockManager.DecryptOptions(userPassword);
                return true;
            }

            return false;
        }
    }
}
