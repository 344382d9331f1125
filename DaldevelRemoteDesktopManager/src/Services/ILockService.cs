using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Locks and unlocks the application.
    /// </summary>
    public interface ILockService : IService
    {
        bool CanLockApplication { get; }

        bool CanLockWithApplicationPassword { get; }

        bool CanLockWithDuo { get; }

        bool CanLockWithGoogleAuthenticator { get; }

        bool CanLockWithWindowsPassword { get; }

        bool CanLockWithYubikey { get; }

        string DuoAuthenticationAccountName { get; set; }

        string GoogleAuthenticatorKey { get; set; }

        string IntegratedValue { get; }

        bool IsLocked { get; }

        bool ProtectWithFingerprint { get; set; }

        string Yubikey { get; set; }

        void ClearApplicationLogon();

        void DisconnectDataSource(AutoDisconnectState state);

        bool EnsureApplicationUnlocked(string password, bool localKeyAlreadyObtained = false);

        bool EnsureDataSourceUnlockedTwoFactor(TwoFactorInfo mfaInfo);

        bool EnsureDataSourceUnlockedTwoFactorLegacy(BaseConnectionDataSource dataSource);

        void EnsureLockedIfNeeded();

        void Lock(bool minimize, bool isAutomatic = false);

        void SaveApplicationLogon(string password, int nIterations = 1000);

        void SaveIntegratedFlag();
    }
}
