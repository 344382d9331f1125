using Daldevel.Cryptography;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.Helpers
{
    /// <summary>
    /// The protection of exported text (.rdm, .rdt): with a key, the text is encrypted with the
    /// program's pass-phrase encryption behind a header; without one it stays as it is.
    /// </summary>
    public static class ImportExportHelper
    {
        public const string Header = "RDMPROTECTED1:";

        private const string Salt = "Daldevel.RemoteDesktopManager.Export";

        public static string Protect(string data, string key)
        {
            if (string.IsNullOrEmpty(key))
                return data;

            return Header + UnsafeEncryptionManager.EncryptWithSalt(data, key, Salt);
        }

        /// <summary>
        /// Text without the header is given back unchanged; protected text with a wrong key throws
        /// DaldevelCryptoException.
        /// </summary>
        public static ImportExportUnprotectResult Unprotect(string data, string key)
        {
            if (data == null || !data.StartsWith(Header, StringComparison.Ordinal))
                return new ImportExportUnprotectResult(data, false);

            try
            {
                return new ImportExportUnprotectResult(UnsafeEncryptionManager.DecryptWithSalt(data.Substring(Header.Length), key, Salt), true);
            }
            catch (Exception e) when (e is System.Security.Cryptography.CryptographicException || e is FormatException)
            {
                throw new DaldevelCryptoException("Unable to decrypt the data with this key.", e);
            }
        }
    }
}
