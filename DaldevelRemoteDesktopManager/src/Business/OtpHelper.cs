using Daldevel.RemoteDesktopManager.Managers;
using OtpNet;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// TOTP codes (RFC 6238: 30-second steps, 6 digits, HMAC-SHA1) of a web entry's shared key,
    /// or of the private-vault entry its OTPPrivateVaultSearchString names.
    /// </summary>
    public static class OtpHelper
    {
        /// <summary>
        /// searchPrivateVault: take the key from the private-vault entry the entry names (the
        /// user may be asked to pick one); logError: log a key that is not valid base 32.
        /// </summary>
        public static OTPResult Generate(Connection connection, bool searchPrivateVault, bool logError)
        {
            var source = connection;
            if (searchPrivateVault && !string.IsNullOrEmpty(connection?.Web?.OTPPrivateVaultSearchString))
            {
                source = WebBrowserManager.FindOTPPrivateVaultSearch(connection.Web);
                if (source == null)
                {
                    return new OTPResult { Status = OTPResultStatus.NotFound };
                }
            }

            var key = source?.Web?.OTPKey;
            if (string.IsNullOrWhiteSpace(key))
            {
                return new OTPResult { Status = OTPResultStatus.NotConfigured };
            }

            try
            {
                var totp = new Totp(Base32Encoding.ToBytes(key.Replace(" ", string.Empty)));
                return new OTPResult { Status = OTPResultStatus.Success, Code = totp.ComputeTotp() };
            }
            catch (Exception ex)
            {
                if (logError)
                {
                    LogManager.LogSilentError(ex);
                }

                return new OTPResult { Status = OTPResultStatus.InvalidKey };
            }
        }
    }
}
