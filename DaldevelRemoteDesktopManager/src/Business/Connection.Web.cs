using System.Xml.Serialization;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The web-browser parts of an entry, its script settings, and the VPN state the web view's
    /// proxy reads (the running Jetsocat tunnel).
    /// </summary>
    public partial class Connection
    {
        public WebBrowserConnection Web { get; set; } = new WebBrowserConnection();

        public ScriptConnection Script { get; set; } = new ScriptConnection();

        /// <summary>
        /// The Jetsocat tunnel started for this entry; null when none runs.
        /// </summary>
        [XmlIgnore]
        public JetsocatProcess Jetsocat { get; set; }

        [XmlIgnore]
        public bool HasVPN => VPN != null;

        /// <summary>
        /// True when the entry's VPN mode asks for a VPN.
        /// </summary>
        [XmlIgnore]
        public bool UseVPN => VPN != null && VPN.Mode != VPNMode.None;
    }
}
