using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using OtpNet;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Google Authenticator: a TOTP code (RFC 6238) from the shared key, typed by the user.
    /// </summary>
    public class GoogleAuthenticatorTwoFactorDescriptor : BaseTwoFactorDescriptor
    {
        public override TwoFactorAuthenticationType AuthenticationType => TwoFactorAuthenticationType.GoogleAuthenticator;

        public override string Name => "Google Authenticator";

        public override bool ValidateApplicationMode()
        {
            var key = LockManager.GoogleAuthenticatorKey;
            if (string.IsNullOrEmpty(key))
            {
                return true;
            }

            var code = UIService.ShowTextFieldDialog("Google Authenticator", null, "Code");
            return ValidateCode(key, code);
        }

        /// <summary>
        /// True when code is the key's TOTP code of now, or of the step just before or after.
        /// </summary>
        public static bool ValidateCode(string key, string code)
        {
            if (string.IsNullOrWhiteSpace(code))
            {
                return false;
            }

            var totp = new Totp(Base32Encoding.ToBytes(key.Replace(" ", string.Empty)));
            return totp.VerifyTotp(code.Trim(), out _, new VerificationWindow(1, 1));
        }
    }
}
