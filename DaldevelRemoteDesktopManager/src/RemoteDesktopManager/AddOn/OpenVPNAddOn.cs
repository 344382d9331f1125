/*
 * Represents a VPN add-on that reads its settings from the OpenVPNConfiguration XML. The host it
 * reports is the configuration's Name. The user name and password are returned only when
 * AuthStoreCredentials is set, and the password is decrypted with the add-on's ID as the key. Open
 * returns null and Close reports true without acting on any client.
 */
using System;
using Daldevel.RemoteDesktopManager.Business;
using System.Reflection;
using System.Security.Cryptography;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Kernel;

namespace RemoteDesktopManager.AddOn
{
    public class OpenVPNAddOn : BaseVPNAddOnOptional
    {
        public const string ADDON_ID = "{B08CDFE8-EDE0-11DE-A218-D84256D89593}";
        private const string APPLICATION_EXECUTABLE = "Contents/MacOS/Tunnelblick";
        private const string APPLICATION_NAME = "Tunnelblick";
        private const string DEFAULT_PATH = "Tunnelblick.app";


        #region Properties

        public override string AddOnDescription => "OpenVPN AddOn";

        public override Guid AddOnID => new Guid(ADDON_ID);

        /// <summary>
        /// Version of the assembly that contains this code.
        /// </summary>
        public override string AddOnVersion => Assembly.GetExecutingAssembly().GetName().Version.ToString();

        /// <summary>
        /// The display name is a literal rather than APPLICATION_NAME.
        /// </summary>
        public override string Name => "OpenVPN";

        public override string SvgName => SvgNames.OpenVPN;

        public override bool SupportCredentials => true;

        #endregion

        public override bool Close(string vpnName, string parameters, Connection connection)
        {
            return true;
        }

        /// <summary>
        /// Not an override. It exposes the HideConnectStatus flag parsed from the given XML.
        /// </summary>
        public bool GetHideConnectStatus(string parameter)
        {
            return OpenVPNConfiguration.FromXml(parameter).HideConnectStatus;
        }

        public override string GetHost(string parameters, Connection connection)
        {
            // Reports the configuration's Name as the host.
            return OpenVPNConfiguration.FromXml(parameters).Name;
        }

        public override string GetPassword(string parameters, Connection connection)
        {
            var configuration = OpenVPNConfiguration.FromXml(parameters);
            // When credentials are not stored, null is returned instead of a password.
            if (!configuration.AuthStoreCredentials)
                return null;

            // Decrypts the stored value with ADDON_ID as the key, so the XML holds only
            // ciphertext.
            return AddOnService.Decrypt(configuration.AuthPasswordEncrypted, ADDON_ID);
        }

        public override string GetUserName(string parameters, Connection connection)
        {
            var configuration = OpenVPNConfiguration.FromXml(parameters);
            // Same gate as GetPassword: no user name unless credentials are stored.
            if (!configuration.AuthStoreCredentials)
                return null;

            return configuration.AuthUserName;
        }

        /// <summary>
        /// Does not connect; it always gives null.
        /// </summary>
        public override VPNOpenResult Open(string parameters, string oneTimePassword, Connection connection)
        {
            return null;
        }
    }
}
