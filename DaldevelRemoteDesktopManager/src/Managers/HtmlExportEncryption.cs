using System.Security;
using System.Security.Cryptography;
using System.Text;
using Daldevel.Utils;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Encryption of the hidden values of an HTML report, the pair of jsencryption.js: AES-256-CBC
    /// (PKCS7) with a key derived by PBKDF2-HMAC-SHA256 from the report password; the text is
    /// base64 of salt (16 bytes), IV (16 bytes) and cipher text.
    /// </summary>
    public static class HtmlExportEncryption
    {
        public const int Iterations = 10000;

        public static string Encrypt(string plainText, SecureString password)
        {
            var salt = new byte[16];
            var iv = new byte[16];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
                random.GetBytes(iv);
            }

            byte[] key;
            using (var derive = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(password.ToUnsecureString()), salt, Iterations, HashAlgorithmName.SHA256))
            {
                key = derive.GetBytes(32);
            }

            using (var aes = Aes.Create())
            {
                aes.Key = key;
                aes.IV = iv;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                using (var encryptor = aes.CreateEncryptor())
                {
                    var plain = Encoding.UTF8.GetBytes(plainText ?? string.Empty);
                    var cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                    return Convert.ToBase64String(salt.Concat(iv).Concat(cipher).ToArray());
                }
            }
        }
    }
}
