namespace Daldevel.RemoteDesktopManager.Business.Options
{
    /// <summary>
    /// How the options are protected, kept in its own file beside the options.
    /// </summary>
    public class OptionEncryption
    {
        /// <summary>
        /// True when the local key is stored encrypted with the application password.
        /// </summary>
        public bool IsEncryptedByLock { get; set; }

        /// <summary>
        /// The local encryption key (base64 in the XML).
        /// </summary>
        public byte[] LocalKeyStored { get; set; }

        /// <summary>
        /// Hash of the password the options are encrypted with; null when there is none.
        /// </summary>
        public string Hash { get; set; }
    }
}
