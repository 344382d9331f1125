namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Stand-in for the Yubikey factor: the device is not here, so a configured Yubikey always
    /// refuses the unlock.
    /// </summary>
    public class YubikeyTwoFactorDescriptor : BaseTwoFactorDescriptor
    {
        public override TwoFactorAuthenticationType AuthenticationType => TwoFactorAuthenticationType.Yubikey;

        public override string Name => "Yubikey";

        public override bool ValidateApplicationMode() => string.IsNullOrEmpty(Daldevel.RemoteDesktopManager.Managers.LockManager.Yubikey);
    }
}
