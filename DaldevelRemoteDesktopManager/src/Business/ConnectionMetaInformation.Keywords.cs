using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The keywords (tags) of an entry.
    /// </summary>
    public partial class ConnectionMetaInformation
    {
        /// <summary>
        /// The keywords separated by spaces; a keyword with a space is put in double quotes.
        /// </summary>
        [DefaultValue(null)]
        public string Keywords { get; set; }
    }
}
