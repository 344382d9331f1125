using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A user-defined action of an entry, e.g. copying one of its values to the clipboard.
    /// </summary>
    public class ConnectionCustomAction
    {
        [DefaultValue(null)]
        public string Name { get; set; }

        [DefaultValue(null)]
        public string Value { get; set; }

        [DefaultValue(true)]
        public bool Enabled { get; set; } = true;

        /// <summary>
        /// True when the action copies its value to the clipboard.
        /// </summary>
        [DefaultValue(false)]
        public bool CopyToClipboard { get; set; }
    }
}
