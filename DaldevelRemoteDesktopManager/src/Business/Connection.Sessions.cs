using System.Xml.Serialization;
using Daldevel.Utils;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The session parts of an entry: the remote application it runs, the jump host it is opened
    /// through, the gateway session of its VPN.
    /// </summary>
    public partial class Connection
    {
        [XmlIgnore]
        public JumpCommand JumpCommand { get; set; } = new JumpCommand();

        [XmlIgnore]
        public DaldevelGatewaySessionMetadata DaldevelGatewaySessionMetadata { get; set; }

        /// <summary>
        /// The remote application the session runs; null for a whole desktop.
        /// </summary>
        [XmlIgnore]
        public string RemoteAppName => RDP?.RemoteApplicationProgram;

        /// <summary>
        /// True when this entry's session runs that remote application (both none counts).
        /// </summary>
        public bool IsRemoteApp(string remoteAppName)
        {
            return string.Equals(RemoteAppName.NullToEmpty(), remoteAppName.NullToEmpty(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Forgets the passwords this copy holds.
        /// </summary>
        public void Dispose()
        {
            Password = null;
            if (Credentials != null)
            {
                Credentials.Password = null;
            }
        }
    }
}
