using System.Security.Cryptography;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using RemoteDesktopManager.Business.Shared.Managers;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The application lock: the master password (kept only as a salted PBKDF2 hash in the
    /// options), the integrated OS password flag and the second-factor keys.
    /// </summary>
    public static class LockManager
    {
        public const string IntegratedValue = "[INTEGRATED]";

        private const int SaltSize = 16;
        private const int HashSize = 32;

        /// <summary>
        /// The stored lock information: "iterations:salt:hash" (base64), IntegratedValue, or empty.
        /// </summary>
        public static string ApplicationPassword => OptionManager.Options.ApplicationPassword;

        public static AutoDisconnectState AutoDisconnectState { get; set; }

        public static bool CanLockApplication => CanLockWithApplicationPassword || CanLockWithWindowsPassword
            || CanLockWithGoogleAuthenticator || CanLockWithYubikey || CanLockWithDuo || ProtectWithFingerprint;

        public static bool CanLockWithApplicationPassword => !string.IsNullOrEmpty(ApplicationPassword) && !IsIntegratedSecurityPassword(ApplicationPassword);

        public static bool CanLockWithDuo => !string.IsNullOrEmpty(DuoKey);

        public static bool CanLockWithGoogleAuthenticator => !string.IsNullOrEmpty(GoogleAuthenticatorKey);

        public static bool CanLockWithWindowsPassword => IsIntegratedSecurityPassword(ApplicationPassword);

        public static bool CanLockWithYubikey => !string.IsNullOrEmpty(Yubikey);

        public static string DuoAuthenticationAccountName { get; set; }

        public static string DuoKey => OptionManager.Options.TwoFactorDuo;

        public static string GoogleAuthenticatorKey
        {
            get => OptionManager.Options.TwoFactorGoogleAuthenticator;
            set => OptionManager.Options.TwoFactorGoogleAuthenticator = value ?? string.Empty;
        }

        public static bool IsLocked { get; set; }

        public static bool ProtectWithFingerprint { get; set; }

        public static string Yubikey
        {
            get => OptionManager.Options.TwoFactorYubiKey;
            set => OptionManager.Options.TwoFactorYubiKey = value ?? string.Empty;
        }

        public static void ClearApplicationLogon()
        {
            OptionManager.Options.ApplicationPassword = null;
            OptionManager.SaveOptions(true);
        }

        /// <summary>
        /// When the local key is kept encrypted by the lock, it is decrypted with the password.
        /// </summary>
        public static void DecryptOptions(string password)
        {
            if (OptionManager.OptionEncryption.IsEncryptedByLock)
            {
                LocalEncryptionManager.Key = UnsafeEncryptionManager.DecryptWithSalt(OptionManager.OptionEncryption.LocalKeyStored, password, nameof(LocalEncryptionManager));
            }
        }

        /// <summary>
        /// The data-source two-factor check runs through the descriptor of the info's kind.
        /// </summary>
        public static bool EnsureDataSourceUnlockedTwoFactor(TwoFactorInfo mfaInfo)
        {
            return mfaInfo == null || TwoFactorManager.ValidateServerMode(mfaInfo);
        }

        public static bool EnsureDataSourceUnlockedTwoFactorLegacy(BaseConnectionDataSource dataSource)
        {
            return TwoFactorManager.GoogleAuthenticatorDescriptor.ValidateApplicationMode()
                && TwoFactorManager.YubikeyDescriptor.ValidateApplicationMode()
                && TwoFactorManager.DuoDescriptor.ValidateApplicationMode();
        }

        /// <summary>
        /// Goes offline or logs off through the registered lock service.
        /// </summary>
        public static void DisconnectDataSource(AutoDisconnectState state)
        {
            ServiceContainer.Resolve<Services.ILockService>().DisconnectDataSource(state);
        }

        public static void ExtractLockInfo(out string password)
        {
            password = ApplicationPassword;
        }

        public static bool IsIntegratedSecurityPassword(string password)
        {
            return password == IntegratedValue;
        }

        /// <summary>
        /// Locks the application; the main window asks for the unlock that follows.
        /// </summary>
        public static void Lock(bool minimize, bool isAutomatic = false)
        {
            IsLocked = true;
            Locked?.Invoke(null, new LockEventArgs(minimize, isAutomatic));
        }

        /// <summary>
        /// Raised when the application locks.
        /// </summary>
        public static event EventHandler<LockEventArgs> Locked;

        /// <summary>
        /// Stores the master password as a salted PBKDF2 hash; an empty password clears the lock.
        /// </summary>
        public static void SaveApplicationLogon(string password, int nIterations = 1000)
        {
            if (string.IsNullOrEmpty(password))
            {
                ClearApplicationLogon();
                return;
            }

            var salt = new byte[SaltSize];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
            }

            OptionManager.Options.ApplicationPassword = $"{nIterations}:{Convert.ToBase64String(salt)}:{Convert.ToBase64String(Hash(password, salt, nIterations))}";
            OptionManager.SaveOptions(true);
        }

        public static void SaveIntegratedFlag()
        {
            OptionManager.Options.ApplicationPassword = IntegratedValue;
            OptionManager.SaveOptions(true);
        }

        public static bool ValidateApplicationLogon(string password)
        {
            var parts = (ApplicationPassword ?? string.Empty).Split(':');
            if (parts.Length != 3 || password == null || !int.TryParse(parts[0], out var iterations))
            {
                return false;
            }

            var expected = Convert.FromBase64String(parts[2]);
            var actual = Hash(password, Convert.FromBase64String(parts[1]), iterations);
            var difference = 0;
            for (var i = 0; i < expected.Length && i < actual.Length; i++)
            {
                difference |= expected[i] ^ actual[i];
            }

            return difference == 0 && expected.Length == actual.Length;
        }

        /// <summary>
        /// Checks the user's password with the system (PAM).
        /// </summary>
        public static bool ValidateIntegratedSecurity(string userName, string password)
        {
            return PamAuthentication.Authenticate(userName, password);
        }

        private static byte[] Hash(string password, byte[] salt, int iterations)
        {
            using (var derive = new Rfc2898DeriveBytes(password, salt, iterations))
            {
                return derive.GetBytes(HashSize);
            }
        }
    }

    /// <summary>
    /// How the lock was asked for.
    /// </summary>
    public class LockEventArgs : EventArgs
    {
        public LockEventArgs(bool minimize, bool isAutomatic)
        {
            Minimize = minimize;
            IsAutomatic = isAutomatic;
        }

        public bool IsAutomatic { get; }

        public bool Minimize { get; }
    }
}
