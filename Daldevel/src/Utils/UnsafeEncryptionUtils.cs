using System.Security.Cryptography;
using System.Text;

namespace Daldevel.Utils
{
    /// <summary>
    /// Hashes that identify a text, not protect it.
    /// </summary>
    public static class UnsafeEncryptionUtils
    {
        /// <summary>
        /// The SHA-256 hash of the text's UTF-8 bytes, in upper-case hexadecimal; null for null.
        /// </summary>
        public static string CreateSHAHash(string value)
        {
            if (value == null)
            {
                return null;
            }

            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(value));
                var builder = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                {
                    builder.Append(b.ToString("X2"));
                }

                return builder.ToString();
            }
        }
    }
}
