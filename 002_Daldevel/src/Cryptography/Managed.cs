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
    }
}
