/*
 * Represents the settings of a VPN connection, serialized as XML. The password is kept only as
 * ciphertext in EncryptedPassword. The Password property is not serialized, and it encrypts on set
 * and decrypts on get through AddOnServices, using the add-on's ID as the key. The constructor's
 * values match each DefaultValue attribute, so unchanged members are left out of the XML. FromXml
 * builds an instance from text, and ToXml writes one back as UTF-8 text through a lazily created
 * serializer.
 */
using System.Text;
using System.Xml.Serialization;
using System.IO;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Properties;

namespace RemoteDesktopManager.AddOn
{
    public class SonicWallNetExtenderConfiguration
    {
        public SonicWallNetExtenderConfiguration()
        {
            this.Server = string.Empty;
            this.UserName = string.Empty;
            this.Domain = string.Empty;
            this.Password = string.Empty;
            // 15 matches DefaultValue(15), so an unchanged delay is omitted from the XML.
            this.WaitDelay = 15;
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool AlwaysAskForPassword { get; set; }

        [System.ComponentModel.DefaultValue(false)]
        public bool AutomaticallyAcceptCertificate { get; set; }

        [System.ComponentModel.DefaultValue(false)]
        public bool AutomaticallyDeleteProfile { get; set; } //Launch with 'Automatically delete this Profile'

        [System.ComponentModel.DefaultValue("")]
        public string Domain { get; set; }

        /// <summary>
        /// The serialized password, holding ciphertext only; Password converts to and from this
        /// field.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        public string EncryptedPassword { get; set; }

        [System.Xml.Serialization.XmlIgnore()]
        public string Password
        {
            // Decrypts on every read, so reading Password never changes the stored ciphertext.
            get { return AddOnServices.Decrypt(this.EncryptedPassword, SonicWallNetExtenderAddOn.ADDON_ID, false); }
            // Encrypts on every write and replaces EncryptedPassword.
            set { this.EncryptedPassword = AddOnServices.Encrypt(value, SonicWallNetExtenderAddOn.ADDON_ID); }
        }

        [System.ComponentModel.DefaultValue("")]
        public string Server { get; set; }

        [System.ComponentModel.DefaultValue(false)]
        public bool TwoFactorPrompt { get; set; }

        [System.ComponentModel.DefaultValue("")]
        public string UserName { get; set; }

        [System.ComponentModel.DefaultValue(15)]
        public int WaitDelay { get; set; }

        #region Xml Serialisation
        /// <summary>
        /// Built once on first use and then reused, because creating an XmlSerializer is expensive.
        /// </summary>
        private static XmlSerializer serializer;
        private static XmlSerializer Serializer
        {
            get
            {
                if (serializer == null)
                {
                    serializer = new XmlSerializer(typeof(SonicWallNetExtenderConfiguration));
                }

                return serializer;
            }
        }

        public static SonicWallNetExtenderConfiguration FromXml(string parameters)
        {
            // Deserializes through the shared SerializationUtils helper instead of the cached
            // serializer.
            return Daldevel.Utils.SerializationUtils.LoadObjectFromString<SonicWallNetExtenderConfiguration>(parameters, true);
        }

        public string ToXml()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                Serializer.Serialize(stream, this);
                // Turns the serialized bytes into a string by decoding them as UTF-8.
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
        #endregion
    }

}
