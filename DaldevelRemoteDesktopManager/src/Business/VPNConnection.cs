using System.ComponentModel;
using System.Xml.Serialization;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The VPN settings of an entry (Connection.VPN): which client, the server and credentials it
    /// is given, how it is shared, waited on and closed.
    /// </summary>
    public partial class VPNConnection
    {
        public VPNApplication Application { get; set; } = VPNApplication.Inherited;

        [DefaultValue(null)]
        public string ApplicationSubType { get; set; }

        [DefaultValue(VPNMode.None)]
        public VPNMode Mode { get; set; }

        /// <summary>
        /// The VPN server (host or URL) the client connects to.
        /// </summary>
        [DefaultValue(null)]
        public string Host { get; set; }

        [DefaultValue(null)]
        public string UserName { get; set; }

        [DefaultValue(null)]
        public string Domain { get; set; }

        [DefaultValue(null)]
        public string Password { get; set; }

        /// <summary>
        /// The custom kind's command line, run by the shell; the client's configuration file for
        /// the kinds that take one (OpenVPN, WireGuard).
        /// </summary>
        [DefaultValue(null)]
        public string CustomCommand { get; set; }

        [DefaultValue(null)]
        public string ConfigurationFile { get; set; }

        /// <summary>
        /// Add-on VPNs: the add-on's parameter XML.
        /// </summary>
        [DefaultValue(null)]
        public string AddOnParameters { get; set; }

        [DefaultValue(null)]
        public string VPNName { get; set; }

        [DefaultValue(null)]
        public string VPNGroupName { get; set; }

        /// <summary>
        /// Minutes after which the user is asked whether to close the VPN; 0 = never.
        /// </summary>
        [DefaultValue(0)]
        public int CloseConnectionAfterTime { get; set; }

        [DefaultValue(false)]
        public bool GoOnlineOnDisconnect { get; set; }

        /// <summary>
        /// Seconds.
        /// </summary>
        [DefaultValue(0)]
        public int GoOnlineOnDisconnectDelay { get; set; }

        [DefaultValue(false)]
        public bool GoOfflineOnConnect { get; set; }

        [DefaultValue(null)]
        public string ExistingSessionID { get; set; }

        [DefaultValue(null)]
        public string ExistingGatewayID { get; set; }

        [DefaultValue(null)]
        public string VPNLinkWindowsID { get; set; }

        [DefaultValue(null)]
        public string VPNLinkLinuxID { get; set; }

        [DefaultValue(null)]
        public string VPNCredentialConnectionID { get; set; }

        [DefaultValue(null)]
        public string PrivateVaultSearchString { get; set; }

        [DefaultValue(false)]
        public bool UseDynamicPort { get; set; }

        [DefaultValue(DefaultBoolean.None)]
        public DefaultBoolean ForceLocalhostWithDynamicPort { get; set; } = DefaultBoolean.None;

        [DefaultValue(null)]
        public string PingCustomHost { get; set; }

        [DefaultValue(0)]
        public int PingCustomPort { get; set; }

        [DefaultValue(DefaultBoolean.None)]
        public DefaultBoolean EnableAutoDetectIsOnlineVPN { get; set; } = DefaultBoolean.None;

        [DefaultValue(VPNConnectionWaitType.None)]
        public VPNConnectionWaitType VPNConnectionWaitType { get; set; }

        /// <summary>
        /// Seconds to wait after opening; -1 takes the option's value.
        /// </summary>
        [DefaultValue(-1)]
        public int ExistingSessionWaitTime { get; set; } = -1;

        [DefaultValue(null)]
        public string WaitVPNCustomMessage { get; set; }

        public VPNConnection Clone()
        {
            return (VPNConnection)MemberwiseClone();
        }
    }
}
