namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The trial state: a program that is not registered runs as a trial. No trial period is
    /// recorded anywhere (there is no licence server), so no trial days remain.
    /// </summary>
    public static partial class RegistrationManager
    {
        public static bool IsTrial => !IsRegistered;

        public static int TrialRemainingDays => 0;
    }
}
