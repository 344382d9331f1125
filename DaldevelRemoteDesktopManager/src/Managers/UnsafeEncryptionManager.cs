using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Legacy digests and pass-phrase encryption: AES-256-CBC with a random IV and an HMAC-SHA256
    /// over IV and cipher text, keys derived by PBKDF2 (Rfc2898) from the pass phrase and a salt.
    /// Obfuscation is the same encryption with a fixed salt.
    /// </summary>
    public static class UnsafeEncryptionManager
    {
        private const int Iterations = 1000;

        private const int IVSize = 16;

        private const int MacSize = 32;

        private const string ObfuscationSalt = "Daldevel.RemoteDesktopManager.Obfuscation";

        /// <summary>
        /// Lower-case hexadecimal MD5 digest.
        /// </summary>
        public static string CalculateMD5(byte[] image)
        {
            using (var md5 = MD5.Create())
            {
                return ToHex(md5.ComputeHash(image));
            }
        }

        public static string CalculateMD5(string value)
        {
            return CalculateMD5(Encoding.UTF8.GetBytes(value ?? string.Empty));
        }

        /// <summary>
        /// Lower-case hexadecimal SHA-256 digest of the UTF-8 text.
        /// </summary>
        public static string CreateHash(string value)
        {
            using (var sha = SHA256.Create())
            {
                return ToHex(sha.ComputeHash(Encoding.UTF8.GetBytes(value ?? string.Empty)));
            }
        }

        public static string EncryptWithSalt(string plainText, string passPhrase, string saltValue)
        {
            return Convert.ToBase64String(EncryptWithSalt(Encoding.UTF8.GetBytes(plainText), passPhrase, saltValue));
        }

        /// <summary>
        /// Gives IV, cipher text and MAC in one array.
        /// </summary>
        public static byte[] EncryptWithSalt(byte[] plainText, string passPhrase, string saltValue)
        {
            DeriveKeys(passPhrase, saltValue, out var key, out var macKey);
            using (var aes = Aes.Create())
            {
                aes.Key = key;
                aes.GenerateIV();
                byte[] cipher;
                using (var encryptor = aes.CreateEncryptor())
                {
                    cipher = encryptor.TransformFinalBlock(plainText, 0, plainText.Length);
                }

                var result = new byte[IVSize + cipher.Length + MacSize];
                Buffer.BlockCopy(aes.IV, 0, result, 0, IVSize);
                Buffer.BlockCopy(cipher, 0, result, IVSize, cipher.Length);
                using (var hmac = new HMACSHA256(macKey))
                {
                    Buffer.BlockCopy(hmac.ComputeHash(result, 0, IVSize + cipher.Length), 0, result, IVSize + cipher.Length, MacSize);
                }

                return result;
            }
        }

        public static string DecryptWithSalt(string cipherText, string passPhrase, string saltValue)
        {
            return Encoding.UTF8.GetString(DecryptWithSalt(Convert.FromBase64String(cipherText), passPhrase, saltValue));
        }

        /// <summary>
        /// Throws CryptographicException when the pass phrase or salt is not the one used to
        /// encrypt, or the data was altered.
        /// </summary>
        public static byte[] DecryptWithSalt(byte[] cipherText, string passPhrase, string saltValue)
        {
            if (cipherText == null || cipherText.Length < IVSize + MacSize)
            {
                throw new CryptographicException("The encrypted data is too short.");
            }

            DeriveKeys(passPhrase, saltValue, out var key, out var macKey);
            var cipherLength = cipherText.Length - IVSize - MacSize;
            using (var hmac = new HMACSHA256(macKey))
            {
                var mac = hmac.ComputeHash(cipherText, 0, IVSize + cipherLength);
                var difference = 0;
                for (var i = 0; i < MacSize; i++)
                {
                    difference |= mac[i] ^ cipherText[IVSize + cipherLength + i];
                }

                if (difference != 0)
                {
                    throw new CryptographicException("Wrong pass phrase or altered data.");
                }
            }

            using (var aes = Aes.Create())
            {
                aes.Key = key;
                var iv = new byte[IVSize];
                Buffer.BlockCopy(cipherText, 0, iv, 0, IVSize);
                aes.IV = iv;
                using (var decryptor = aes.CreateDecryptor())
                {
                    return decryptor.TransformFinalBlock(cipherText, IVSize, cipherLength);
                }
            }
        }

        public static string Obfuscate(string plainText, string passPhrase)
        {
            return EncryptWithSalt(plainText, passPhrase, ObfuscationSalt);
        }

        /// <summary>
        /// Reads the stream to its end (the caller keeps and disposes it) and returns a new memory
        /// stream at position 0; Deobfuscate(byte[]) takes its bytes back.
        /// </summary>
        public static Stream Obfuscate(Stream plainText, string passPhrase)
        {
            using (var buffer = new MemoryStream())
            {
                plainText.CopyTo(buffer);
                return new MemoryStream(EncryptWithSalt(buffer.ToArray(), passPhrase, ObfuscationSalt));
            }
        }

        public static string Deobfuscate(string cipherText, string passPhrase)
        {
            return DecryptWithSalt(cipherText, passPhrase, ObfuscationSalt);
        }

        public static byte[] Deobfuscate(byte[] data, string passPhrase)
        {
            return DecryptWithSalt(data, passPhrase, ObfuscationSalt);
        }

        /// <summary>
        /// A new random 256-bit key.
        /// </summary>
        public static byte[] GenerateKey()
        {
            var key = new byte[32];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(key);
            }

            return key;
        }

        /// <summary>
        /// Reads a T from a file holding its XML obfuscated with the machine name (this machine's
        /// when machineName is null). A missing file gives a new T when asked, else default(T).
        /// </summary>
        public static T LoadObjectFromEncryptedFile<T>(string fileName, bool createAnInstanceIfNotExists, string machineName = null)
        {
            if (!File.Exists(fileName))
            {
                return createAnInstanceIfNotExists ? Activator.CreateInstance<T>() : default(T);
            }

            var data = Deobfuscate(File.ReadAllBytes(fileName), machineName ?? Environment.MachineName);
            using (var stream = new MemoryStream(data))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        private static void DeriveKeys(string passPhrase, string saltValue, out byte[] key, out byte[] macKey)
        {
            byte[] salt;
            using (var sha = SHA256.Create())
            {
                // Rfc2898DeriveBytes wants at least 8 salt bytes; the digest gives 32 from any text.
                salt = sha.ComputeHash(Encoding.UTF8.GetBytes(saltValue ?? string.Empty));
            }

            using (var derive = new Rfc2898DeriveBytes(passPhrase ?? string.Empty, salt, Iterations))
            {
                key = derive.GetBytes(32);
                macKey = derive.GetBytes(32);
            }
        }

        private static string ToHex(byte[] bytes)
        {
            var builder = new StringBuilder(bytes.Length * 2);
            foreach (var b in bytes)
            {
                builder.Append(b.ToString("x2"));
            }

            return builder.ToString();
        }
    }
}
