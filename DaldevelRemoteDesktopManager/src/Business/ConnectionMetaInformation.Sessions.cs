using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Whether the entry may be open more than once at a time (Default: the option decides).
    /// </summary>
    public partial class ConnectionMetaInformation
    {
        [DefaultValue(DefaultBoolean.Default)]
        public DefaultBoolean AllowMultipleConnections { get; set; }
    }
}
