/*
 * Represents a VPN add-on whose domain, user name and password are kept in the
 * SonicWallNetExtenderConfiguration XML. The getters parse the parameter string and return empty
 * text when parsing gives null. The setters parse the string, replace one field and return the new
 * XML, which the caller must keep. Open returns null and Close reports true without starting or
 * stopping any client.
 */
using System;
using Microsoft.Win32;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;

namespace RemoteDesktopManager.AddOn
{
    public class SonicWallNetExtenderAddOn : BaseVPNAddOnOptional
    {
        public const string ADDON_ID = "{1E32A0CE-D367-482a-9168-EA29767728B6}";
        private const string APPLICATION_NAME = "SonicWall NetExtender";
        private const string DEFAULT_PATH = "SonicWALL\\SSL-VPN\\NetExtender";


        #region Properties

        public override string AddOnDescription => "NetExtenderVPN AddOn";

        public override Guid AddOnID => new Guid(ADDON_ID);

        /// <summary>
        /// Version of the assembly that holds the runtime type of this instance.
        /// </summary>
        public override string AddOnVersion => this.GetType().Assembly.GetName().Version.ToString();

        public override string Name => APPLICATION_NAME;

        public override string SvgName => SvgNames.SonicWallNetExtender;

        public override bool SupportCredentials => true;

        #endregion

        #region Methods

        /// <summary>
        /// Reports success without closing anything.
        /// </summary>
        public override bool Close(string vpnName, string parameters, Connection connection)
        {
            return true;
        }

        public override string GetDomain(string parameters, Connection connection)
        {
            SonicWallNetExtenderConfiguration configuration = SonicWallNetExtenderConfiguration.FromXml(parameters);
            // When FromXml gives null, empty text is returned instead of a domain.
            if (configuration == null)
            {
                return string.Empty;
            }
            return configuration.Domain;
        }

        public override string GetPassword(string parameters, Connection connection)
        {
            // The Password read decrypts the stored ciphertext, and null parse results give empty
            // text.
            SonicWallNetExtenderConfiguration configuration = SonicWallNetExtenderConfiguration.FromXml(parameters);
            if (configuration == null)
            {
                return string.Empty;
            }
            return configuration.Password;
        }

        public override string GetUserName(string parameters, Connection connection)
        {
            SonicWallNetExtenderConfiguration configuration = SonicWallNetExtenderConfiguration.FromXml(parameters);
            if (configuration == null)
            {
                return string.Empty;
            }
            return configuration.UserName;
        }

        /// <summary>
        /// Does not connect; it always gives null.
        /// </summary>
        public override VPNOpenResult Open(string parameters, string oneTimePassword, Connection connection)
        {
            return null;
        }

        /// <summary>
        /// Parse, replace Domain, then serialize; the returned XML is the only copy of the change.
        /// </summary>
        public override string SetDomain(string parameters, string domain, Connection connection)
        {
            SonicWallNetExtenderConfiguration configuration = SonicWallNetExtenderConfiguration.FromXml(parameters);
            configuration.Domain = domain;
            return configuration.ToXml();
        }

        /// <summary>
        /// Assigning Password stores ciphertext in EncryptedPassword, so the returned XML holds
        /// only the encrypted form.
        /// </summary>
        public override string SetPassword(string parameters, string password, Connection connection)
        {
            SonicWallNetExtenderConfiguration configuration = SonicWallNetExtenderConfiguration.FromXml(parameters);
            configuration.Password = password;
            return configuration.ToXml();
        }

        /// <summary>
        /// Same round trip, applied to UserName.
        /// </summary>
        public override string SetUserName(string parameters, string userName, Connection connection)
        {
            SonicWallNetExtenderConfiguration configuration = SonicWallNetExtenderConfiguration.FromXml(parameters);
            configuration.UserName = userName;
            return configuration.ToXml();
        }

        #endregion
    }

}
