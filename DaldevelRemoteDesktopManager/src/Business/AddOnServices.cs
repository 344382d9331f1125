using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Encryption of the secrets add-ons keep in their parameter XML, keyed by the add-on's ID.
    /// </summary>
    public static class AddOnServices
    {
        public static string Encrypt(string value, string addOnID)
        {
            return AddOnManager.Encrypt(value, addOnID);
        }

        /// <summary>
        /// With throwOnError false, a value that cannot be decrypted (other key, altered) gives an
        /// empty string.
        /// </summary>
        public static string Decrypt(string encryptedValue, string addOnID, bool throwOnError)
        {
            try
            {
                return AddOnManager.Decrypt(encryptedValue, addOnID);
            }
            catch (Exception ex) when (!throwOnError && (ex is System.Security.Cryptography.CryptographicException || ex is FormatException))
            {
                LogManager.LogSilentError(ex, true);
                return string.Empty;
            }
        }
    }
}
