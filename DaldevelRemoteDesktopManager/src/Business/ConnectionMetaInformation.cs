using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The information part of an entry; for a contact entry, its kind and password. Partial:
    /// other areas add their own information fields.
    /// </summary>
    public partial class ConnectionMetaInformation
    {
        public ContactConnectionType ContactType { get; set; } = ContactConnectionType.Default;

        [DefaultValue(null)]
        public string ConnectionSubType { get; set; }

        [DefaultValue(null)]
        public string ContactPassword { get; set; }
    }
}
