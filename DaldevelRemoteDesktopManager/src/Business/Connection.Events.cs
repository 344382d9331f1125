using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The entry's events and the host they act on.
    /// </summary>
    public partial class Connection
    {
        /// <summary>
        /// Host name or address of the session.
        /// </summary>
        public string Host { get; set; }

        /// <summary>
        /// Port of the session; below 1 means the type's default port.
        /// </summary>
        [DefaultValue(0)]
        public int HostPort { get; set; }

        /// <summary>
        /// True: a typing macro may type the entry's password ($PASSWORD$).
        /// </summary>
        public bool AllowPasswordVariable { get; set; }

        public ConnectionEvents Events { get; set; } = new ConnectionEvents();

        /// <summary>
        /// The risky-event rule of the root entry's data (Default on other entries).
        /// </summary>
        public RiskyEvents RiskyEvents => Root?.RiskyEvents ?? RiskyEvents.Default;

        /// <summary>
        /// The name for display: the entry's name, or its host when it has none.
        /// </summary>
        public string GetNameFormatted()
        {
            return string.IsNullOrEmpty(Name) ? Host ?? string.Empty : Name;
        }
    }
}
