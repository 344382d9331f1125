/*
 * Represents a VPN add-on whose settings live in an XML parameter string. Each getter parses the
 * string with the configuration's FromXml and returns one field. Each setter parses the string,
 * changes one field and returns the re-serialized XML, so callers must keep that returned string,
 * because the instance stores nothing itself. Open returns null and Close reports true without
 * acting on any client.
 */
using System;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Properties;

namespace RemoteDesktopManager.AddOn
{
    public class CiscoAnyConnectVPNAddOn : BaseVPNAddOnOptional
    {
        /// <summary>
        /// Fixed identity of this add-on. AddOnID parses this string into a new Guid on every read.
        /// </summary>
        public const string ADDON_ID = "{3EA99C7C-6EFF-4e23-AE3A-71B46B838CEC}";
        private const string APPLICATION_EXECUTABLE = "Contents/MacOS/Cisco AnyConnect Secure Mobility Client";
        private const string APPLICATION_NAME = "Cisco AnyConnect Secure Mobility Client";
        private const string DEFAULT_PATH = "Cisco AnyConnect Secure Mobility Client.app";


        public override string AddOnDescription => "Cisco AnyConnect Secure Mobility Client AddOn";

        public override Guid AddOnID => new Guid(ADDON_ID);

        public override string Name => APPLICATION_NAME;

        public override string SvgName => SvgNames.CiscoAnyConnectVPN;

        /// <summary>
        /// Reports success without closing anything.
        /// </summary>
        public override bool Close(string vpnName, string parameters, Connection connection)
        {
            return true;
        }

        public override string GetDomain(string parameters, Connection connection)
        {
            // Parses the whole parameter XML on every call and returns only its Domain.
            return CiscoAnyConnectVPNConfiguration.FromXml(parameters).Domain;
        }

        public override string GetHost(string parameters, Connection connection)
        {
            return CiscoAnyConnectVPNConfiguration.FromXml(parameters).Host;
        }

        public override string GetPassword(string parameters, Connection connection)
        {
            return CiscoAnyConnectVPNConfiguration.FromXml(parameters).Password;
        }

        public override string GetUserName(string parameters, Connection connection)
        {
            return CiscoAnyConnectVPNConfiguration.FromXml(parameters).UserName;
        }

        /// <summary>
        /// Does not connect; it always gives null.
        /// </summary>
        public override VPNOpenResult Open(string parameters, string oneTimePassword, Connection connection)
        {
            return null;
        }

        /// <summary>
        /// Round trip through XML: parse, replace Domain, serialize. The other fields come back as
        /// they were parsed.
        /// </summary>
        public override string SetDomain(string parameters, string domain, Connection connection)
        {
            CiscoAnyConnectVPNConfiguration configuration = CiscoAnyConnectVPNConfiguration.FromXml(parameters);
            configuration.Domain = domain;

            return configuration.ToXml();
        }

        /// <summary>
        /// Same parse, change and serialize round trip, applied to Host.
        /// </summary>
        public override string SetHost(string parameters, string host, Connection connection)
        {
            CiscoAnyConnectVPNConfiguration configuration = CiscoAnyConnectVPNConfiguration.FromXml(parameters);
            configuration.Host = host;

            return configuration.ToXml();
        }

        /// <summary>
        /// Same round trip, applied to Password.
        /// </summary>
        public override string SetPassword(string parameters, string password, Connection connection)
        {
            CiscoAnyConnectVPNConfiguration configuration = CiscoAnyConnectVPNConfiguration.FromXml(parameters);
            configuration.Password = password;

            return configuration.ToXml();
        }

        /// <summary>
        /// Same round trip, applied to UserName.
        /// </summary>
        public override string SetUserName(string parameters, string userName, Connection connection)
        {
            CiscoAnyConnectVPNConfiguration configuration = CiscoAnyConnectVPNConfiguration.FromXml(parameters);
            configuration.UserName = userName;

            return configuration.ToXml();
        }
    }
}
