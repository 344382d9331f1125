namespace Daldevel.Cryptography
{
    /// <summary>
    /// Raised when data cannot be encrypted or decrypted with the given key (wrong key, altered or
    /// non-encrypted data).
    /// </summary>
    public class DaldevelCryptoException : Exception
    {
        public DaldevelCryptoException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }
}
