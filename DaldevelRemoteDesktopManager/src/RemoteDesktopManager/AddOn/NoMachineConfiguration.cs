using System.Text;
using System.Xml.Serialization;
using System.IO;
using Daldevel.RemoteDesktopManager.Business;

namespace RemoteDesktopManager.AddOn
{
    /// <summary>
    /// Parameters of a NoMachine session, kept as XML in the entry: the profile (a .nxs file, or its content), the user name and the encrypted password.
    /// </summary>
    public class NoMachineConfiguration
    {
        public NoMachineConfiguration()
        {
            this.Profile = string.Empty;
            this.Username = string.Empty;
            this.EncryptedPassword = string.Empty;
        }

        [System.ComponentModel.DefaultValue("")]
        public string Profile { get; set; }

        public byte[] ProfileData { get; set; }

        [System.ComponentModel.DefaultValue("")]
        public string Username { get; set; }

        [System.ComponentModel.DefaultValue("")]
        public string EncryptedPassword { get; set; }

        /// <summary>
        /// Only the encrypted form is serialised, encrypted with ADDON_ID as key.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string Password
        {
            get { return AddOnServices.Decrypt(this.EncryptedPassword, NoMachineAddOn.ADDON_ID, false); }
            set { this.EncryptedPassword = AddOnServices.Encrypt(value, NoMachineAddOn.ADDON_ID); }
        }

        #region Xml Serialisation
        private static XmlSerializer serializer;
        private static XmlSerializer Serializer
        {
            get
            {
                if (serializer == null)
                {
                    serializer = new XmlSerializer(typeof(NoMachineConfiguration));
                }

                return serializer;
            }
        }

        /// <summary>
        /// Empty or unreadable XML gives a new configuration.
        /// </summary>
        public static NoMachineConfiguration FromXml(string parameters)
        {
            return Daldevel.Utils.SerializationUtils.LoadObjectFromString<NoMachineConfiguration>(parameters, true);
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
