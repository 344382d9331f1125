using System.Text;
using System.Xml.Serialization;
using System.IO;
using Daldevel.RemoteDesktopManager.Business;

namespace RemoteDesktopManager.AddOn
{
    /// <summary>
    /// Parameters of an OpenVPN add-on VPN, kept as XML in the entry: the VPN's name and, when stored, its credentials (password encrypted by the add-on).
    /// </summary>
    public class OpenVPNConfiguration
    {
        public OpenVPNConfiguration()
        {
            this.Name = string.Empty;
            this.AuthUserName = string.Empty;
            this.AuthPasswordEncrypted = string.Empty;
        }

        [System.ComponentModel.DefaultValue("")]
        public string Name { get; set; }

        [System.ComponentModel.DefaultValue(false)]
        public bool HideConnectStatus { get; set; }

        [System.ComponentModel.DefaultValue(false)]
        public bool AuthStoreCredentials { get; set; }

        [System.ComponentModel.DefaultValue("")]
        public string AuthUserName { get; set; }

        [System.ComponentModel.DefaultValue("")]
        public string AuthPasswordEncrypted { get; set; }

        #region Xml Serialisation
        private static XmlSerializer serializer;
        private static XmlSerializer Serializer
        {
            get
            {
                if (serializer == null)
                {
                    serializer = new XmlSerializer(typeof(OpenVPNConfiguration));
                }

                return serializer;
            }
        }

        /// <summary>
        /// Empty or unreadable XML gives a new configuration.
        /// </summary>
        public static OpenVPNConfiguration FromXml(string parameters)
        {
            return Daldevel.Utils.SerializationUtils.LoadObjectFromString<OpenVPNConfiguration>(parameters, true);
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
