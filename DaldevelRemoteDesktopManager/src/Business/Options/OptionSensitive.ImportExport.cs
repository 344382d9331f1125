namespace Daldevel.RemoteDesktopManager.Business.Options
{
    /// <summary>
    /// How password-protected zip exports are encrypted.
    /// </summary>
    public partial class OptionSensitive
    {
        /// <summary>
        /// Legacy ZipCrypto (readable by every zip tool) instead of AES-256.
        /// </summary>
        public bool UseZipCryptoCompression { get; set; }
    }
}
