namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// One kind of second factor.
    /// </summary>
    public abstract class BaseTwoFactorDescriptor
    {
        /// <summary>
        /// Checks this factor when the application unlocks; true when it is not configured.
        /// </summary>
        public abstract bool ValidateApplicationMode();

        public abstract TwoFactorAuthenticationType AuthenticationType { get; }

        /// <summary>
        /// The factor's display name, also used to find it.
        /// </summary>
        public abstract string Name { get; }
    }
}
