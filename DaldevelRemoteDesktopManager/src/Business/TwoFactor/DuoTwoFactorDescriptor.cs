namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Stand-in for the Duo factor: Duo's sign-in service can't be had, so a configured Duo key
    /// always refuses the unlock.
    /// </summary>
    public class DuoTwoFactorDescriptor : BaseTwoFactorDescriptor
    {
        public override TwoFactorAuthenticationType AuthenticationType => TwoFactorAuthenticationType.Duo;

        public override string Name => "Duo";

        public override bool ValidateApplicationMode() => string.IsNullOrEmpty(Daldevel.RemoteDesktopManager.Managers.LockManager.DuoKey);
    }
}
