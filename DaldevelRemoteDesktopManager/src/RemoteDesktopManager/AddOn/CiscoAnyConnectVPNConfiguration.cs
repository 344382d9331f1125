using System.Text;
using System.Xml.Serialization;
using System.IO;
using Daldevel.RemoteDesktopManager.Business;

namespace RemoteDesktopManager.AddOn
{
    /// <summary>
    /// Parameters of a Cisco AnyConnect add-on VPN, kept as XML in the entry; the password encrypted.
    /// </summary>
    public class CiscoAnyConnectVPNConfiguration
    {
        public CiscoAnyConnectVPNConfiguration()
        {
            this.Host = string.Empty;
            this.Domain = string.Empty;
            this.UserName = string.Empty;
            this.EncryptedPassword = string.Empty;
        }

        [System.ComponentModel.DefaultValue("")]
        public string Host { get; set; }

        [System.ComponentModel.DefaultValue("")]
        public string Domain { get; set; }

        [System.ComponentModel.DefaultValue("")]
        public string UserName { get; set; }

        [System.ComponentModel.DefaultValue("")]
        public string EncryptedPassword { get; set; }

        /// <summary>
        /// Only the encrypted form is serialised, encrypted with ADDON_ID as key.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string Password
        {
            get { return AddOnServices.Decrypt(this.EncryptedPassword, CiscoAnyConnectVPNAddOn.ADDON_ID, false); }
            set { this.EncryptedPassword = AddOnServices.Encrypt(value, CiscoAnyConnectVPNAddOn.ADDON_ID); }
        }

        #region Xml Serialisation
        private static XmlSerializer serializer;
        private static XmlSerializer Serializer
        {
            get
            {
                if (serializer == null)
                {
                    serializer = new XmlSerializer(typeof(CiscoAnyConnectVPNConfiguration));
                }

                return serializer;
            }
        }

        /// <summary>
        /// Empty or unreadable XML gives a new configuration.
        /// </summary>
        public static CiscoAnyConnectVPNConfiguration FromXml(string parameters)
        {
            return Daldevel.Utils.SerializationUtils.LoadObjectFromString<CiscoAnyConnectVPNConfiguration>(parameters, true);
        }

        public string ToXml()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                Serializer.Serialize(stream, this);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
        #endregion
    }
}
