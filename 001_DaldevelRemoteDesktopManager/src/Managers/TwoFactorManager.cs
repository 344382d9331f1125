using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The second factors the application lock checks.
    /// </summary>
    public static class TwoFactorManager
    {
        public static BaseTwoFactorDescriptor DuoDescriptor { get; } = new DuoTwoFactorDescriptor();

        public static BaseTwoFactorDescriptor GoogleAuthenticatorDescriptor { get; } = new GoogleAuthenticatorTwoFactorDescriptor();

        public static BaseTwoFactorDescriptor YubikeyDescriptor { get; } = new YubikeyTwoFactorDescriptor();

        /// <summary>
        /// Server-mode check of a data source's factor: the authenticator code is asked for and
        /// checked against the info's key.
        /// </summary>
        public static bool ValidateServerMode(TwoFactorInfo info)
        {
            if (string.IsNullOrEmpty(info?.Key))
            {
                return true;
            }

            return GoogleAuthenticatorTwoFactorDescriptor.ValidateCode(info.Key, Kernel.UIService.ShowTextFieldDialog("Google Authenticator", null, "Code"));
        }
    }
}
