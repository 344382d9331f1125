using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Terminal settings of an entry (Connection.Terminal).
    /// </summary>
    public partial class TerminalConnection
    {
        [DefaultValue(false)]
        public bool UseSSHGateway { get; set; }

        [DefaultValue(SSHGatewayMode.None)]
        public SSHGatewayMode SSHGatewayMode { get; set; }
    }
}
