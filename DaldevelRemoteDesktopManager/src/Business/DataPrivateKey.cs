namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A private key as an entry uses it: the key's text or the path of its file, and its
    /// passphrase.
    /// </summary>
    public class DataPrivateKey
    {
        public PrivateKeyType PrivateKeyType { get; set; }

        /// <summary>
        /// The key's text (e.g. an OpenSSH key) when PrivateKeyType is Data.
        /// </summary>
        public string PrivateKeyData { get; set; }

        /// <summary>
        /// The key file when PrivateKeyType is File.
        /// </summary>
        public string PrivateKeyPath { get; set; }

        public string PassPhrase { get; set; }
    }
}
