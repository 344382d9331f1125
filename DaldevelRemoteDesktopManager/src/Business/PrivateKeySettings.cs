using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The private key an entry family's settings block holds.
    /// </summary>
    public class PrivateKeySettings
    {
        [DefaultValue(PrivateKeyType.NoKey)]
        public PrivateKeyType PrivateKeyType { get; set; }

        [DefaultValue(null)]
        public string PrivateKeyData { get; set; }

        [DefaultValue(null)]
        public string PrivateKeyPath { get; set; }

        [DefaultValue(null)]
        public string PrivateKeyPassPhrase { get; set; }

        /// <summary>
        /// The key held; null when none.
        /// </summary>
        public DataPrivateKey ToPrivateKey()
        {
            if (PrivateKeyType == PrivateKeyType.NoKey)
            {
                return null;
            }

            return new DataPrivateKey
            {
                PrivateKeyType = PrivateKeyType,
                PrivateKeyData = PrivateKeyData,
                PrivateKeyPath = PrivateKeyPath,
                PassPhrase = PrivateKeyPassPhrase,
            };
        }

        public void SetPrivateKey(DataPrivateKey privateKey)
        {
            PrivateKeyType = privateKey.PrivateKeyType;
            PrivateKeyData = privateKey.PrivateKeyData;
            PrivateKeyPath = privateKey.PrivateKeyPath;
            PrivateKeyPassPhrase = privateKey.PassPhrase;
        }
    }
}
