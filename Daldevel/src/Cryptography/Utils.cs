namespace Daldevel.Cryptography
{
    /// <summary>
    /// Encoding helpers for keys.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// The bytes as base64; null gives null.
        /// </summary>
        public static string EncodeToBase64String(byte[] data)
        {
            return data == null ? null : Convert.ToBase64String(data);
        }
    }
}
