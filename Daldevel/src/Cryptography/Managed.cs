using System.Security.Cryptography;

namespace Daldevel.Cryptography
{
    /// <summary>
    /// Managed cryptography helpers.
    /// </summary>
    public static class Managed
    {
        /// <summary>
        /// A random key of size bytes from the system's secure generator.
        /// </summary>
        public static byte[] GenerateKey(int size)
        {
            var key = new byte[size];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(key);
            }

            return key;
        }

        /// <summary>
        /// AES-256-CBC with a random IV and an HMAC-SHA256 over IV and cipher text; the cipher and
        /// MAC keys are derived from key. Gives IV, cipher text and MAC as base64.
        /// </summary>
        public static string EncryptWithKeyAsBase64String(string plainText, byte[] key)
        {
            if (key == null || key.Length == 0)
            {
                throw new DaldevelCryptoException("No key.");
            }

            DeriveKeys(key, out var cipherKey, out var macKey);
            using (var aes = Aes.Create())
            {
                aes.Key = cipherKey;
                aes.GenerateIV();
                var plain = System.Text.Encoding.UTF8.GetBytes(plainText ?? string.Empty);
                byte[] cipher;
                using (var encryptor = aes.CreateEncryptor())
                {
                    cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                }

                var result = new byte[16 + cipher.Length + 32];
                Buffer.BlockCopy(aes.IV, 0, result, 0, 16);
                Buffer.BlockCopy(cipher, 0, result, 16, cipher.Length);
                using (var hmac = new HMACSHA256(macKey))
                {
                    Buffer.BlockCopy(hmac.ComputeHash(result, 0, 16 + cipher.Length), 0, result, 16 + cipher.Length, 32);
                }

                return Convert.ToBase64String(result);
            }
        }

        /// <summary>
        /// The inverse of EncryptWithKeyAsBase64String; throws DaldevelCryptoException for a wrong
        /// key, altered data or text that is not such a cipher text.
        /// </summary>
        public static string DecryptWithKeyAsUtf8String(string cipherText, byte[] key)
        {
            if (key == null || key.Length == 0)
            {
                throw new DaldevelCryptoException("No key.");
            }

            byte[] data;
            try
            {
                data = Convert.FromBase64String(cipherText ?? string.Empty);
            }
            catch (FormatException e)
            {
                throw new DaldevelCryptoException("The data is not encrypted.", e);
            }

            if (data.Length < 16 + 16 + 32)
            {
                throw new DaldevelCryptoException("The encrypted data is too short.");
            }

            DeriveKeys(key, out var cipherKey, out var macKey);
            var cipherLength = data.Length - 16 - 32;
            using (var hmac = new HMACSHA256(macKey))
            {
                var mac = hmac.ComputeHash(data, 0, 16 + cipherLength);
                var difference = 0;
                for (var i = 0; i < 32; i++)
                {
                    difference |= mac[i] ^ data[16 + cipherLength + i];
                }

                if (difference != 0)
                {
                    throw new DaldevelCryptoException("Wrong key or altered data.");
                }
            }

            using (var aes = Aes.Create())
            {
                aes.Key = cipherKey;
                var iv = new byte[16];
                Buffer.BlockCopy(data, 0, iv, 0, 16);
                aes.IV = iv;
                using (var decryptor = aes.CreateDecryptor())
                {
                    return System.Text.Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 16, cipherLength));
                }
            }
        }

        private static void DeriveKeys(byte[] key, out byte[] cipherKey, out byte[] macKey)
        {
            using (var hmac = new HMACSHA256(key))
            {
                cipherKey = hmac.ComputeHash(System.Text.Encoding.ASCII.GetBytes("cipher"));
                macKey = hmac.ComputeHash(System.Text.Encoding.ASCII.GetBytes("mac"));
            }
        }
    }
}
