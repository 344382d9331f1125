using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;
using OtpNet;
using Xunit;

namespace Tests
{
    public class LockTests
    {
        private static LockService FreshLock()
        {
            OptionManager.Options.ApplicationPassword = null;
            OptionManager.Options.TwoFactorGoogleAuthenticator = string.Empty;
            OptionManager.Options.TwoFactorYubiKey = string.Empty;
            OptionManager.Options.TwoFactorDuo = string.Empty;
            LockManager.IsLocked = false;
            return new LockService();
        }

        [Fact]
        public void MasterPasswordUnlocksAndAWrongOneIsRefused()
        {
            ScriptedUIService.Install();
            var lockService = FreshLock();
            lockService.SaveApplicationLogon("s3cret word");

            Assert.DoesNotContain("s3cret", OptionManager.Options.ApplicationPassword);
            Assert.True(lockService.CanLockWithApplicationPassword);
            lockService.EnsureLockedIfNeeded();
            Assert.True(lockService.IsLocked);
            Assert.False(lockService.EnsureApplicationUnlocked("wrong"));
            Assert.True(lockService.IsLocked);
            Assert.True(lockService.EnsureApplicationUnlocked("s3cret word"));
            Assert.False(lockService.IsLocked);

            lockService.ClearApplicationLogon();
            lockService.EnsureLockedIfNeeded();
            Assert.False(lockService.IsLocked);
        }

        [Fact]
        public void AuthenticatorCodeIsCheckedAndDeviceFactorsRefuse()
        {
            var ui = ScriptedUIService.Install();
            var lockService = FreshLock();
            var key = Base32Encoding.ToString(KeyGeneration.GenerateRandomKey(20));
            lockService.GoogleAuthenticatorKey = key;
            lockService.EnsureLockedIfNeeded();
            Assert.True(lockService.IsLocked);

            ui.Answers.Enqueue("000000" == new Totp(Base32Encoding.ToBytes(key)).ComputeTotp() ? "111111" : "000000");
            Assert.False(lockService.EnsureApplicationUnlocked(null));
            ui.Answers.Enqueue(new Totp(Base32Encoding.ToBytes(key)).ComputeTotp());
            Assert.True(lockService.EnsureApplicationUnlocked(null));

            lockService.GoogleAuthenticatorKey = null;
            lockService.Yubikey = "cccccc";
            lockService.EnsureLockedIfNeeded();
            Assert.False(lockService.EnsureApplicationUnlocked(null));
            lockService.Yubikey = null;
        }

        [Fact]
        public void IntegratedPasswordIsCheckedBySystem()
        {
            var lockService = FreshLock();
            lockService.SaveIntegratedFlag();

            Assert.True(lockService.CanLockWithWindowsPassword);
            lockService.EnsureLockedIfNeeded();
            Assert.False(lockService.EnsureApplicationUnlocked("not the password " + Guid.NewGuid()));
            Assert.True(lockService.IsLocked);
            lockService.ClearApplicationLogon();
        }
    }

    public class SupportTests
    {
        private class Descriptor : IConnectionTypeDescriptor
        {
            public Descriptor(object type, string subType = null)
            {
                TypeValue = type;
                SubType = subType;
            }

            public object TypeValue { get; }

            public string SubType { get; }

            public string SvgName => null;

            public ImagePaletteType ImagePaletteType => ImagePaletteType.Default;

            public Daldevel.Drawing.Image DefaultLargeImage => null;

            public Daldevel.Drawing.Image DefaultSmallImage => null;

            public Daldevel.Drawing.Image GetLargeImage(string subType) => null;

            public Daldevel.Drawing.Image GetSmallImage(string subType) => null;
        }

        [Fact]
        public void SupportTableSaysWhatCanBeShownAndAdded()
        {
            Assert.True(SupportManager.IsSupported(new Descriptor(ConnectionType.RemoteDesktop)));
            Assert.True(SupportManager.IsAddSupport(new Descriptor(ConnectionType.RemoteDesktop)));
            Assert.True(SupportManager.IsSupported(new Descriptor(ConnectionType.iOS)));
            Assert.False(SupportManager.IsAddSupport(new Descriptor(ConnectionType.iOS)));
            Assert.False(SupportManager.IsSupported(new Descriptor(ConnectionType.InternetExplorer)));
            Assert.False(SupportManager.IsSupported(null));
            Assert.True(SupportManager.IsSupported(new Descriptor(ConnectionType.AddOn, "B87D1714-486A-43B5-BB5A-D5A432E5DEB5")));
            Assert.False(SupportManager.IsSupported(new Descriptor(ConnectionType.AddOn, Guid.NewGuid().ToString())));
            Assert.True(SupportManager.IsSubTypeSupported("NativeSSH"));
            Assert.False(SupportManager.IsSubTypeSupported("Putty"));
        }
    }

    public class SystemTests
    {
        [Fact]
        public void InternetAccessFollowsTheOptionAndMemoryIsMeasured()
        {
            OptionManager.Options.NoInternetConnection = true;
            Assert.False(SystemManager.AllowInternetAccess);
            OptionManager.Options.NoInternetConnection = false;

            Assert.True(SystemManager.CurrentMemoryUsage > 0);
            Assert.Equal(Environment.Is64BitProcess ? "64-bit" : string.Empty, SystemManager.RunningArchitectureBit);
            Assert.Equal(Path.GetDirectoryName(SystemManager.AssemblyExecutingLocation), SystemManager.AssemblyExecutingDirectory);
        }
    }
}
