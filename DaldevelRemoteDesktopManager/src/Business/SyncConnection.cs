using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The synchronizer part of an entry: its kind, when it runs, and what becomes of entries its
    /// source no longer has.
    /// </summary>
    public class SyncConnection
    {
        public SyncConnectionType SyncType { get; set; }

        [DefaultValue(null)]
        public string ConnectionSubType { get; set; }

        public bool AutomaticSync { get; set; }

        public bool IsSilent { get; set; }

        /// <summary>
        /// The group that entries no longer in the source are moved under.
        /// </summary>
        [DefaultValue(null)]
        public string EntryMismatchDestinationGroup { get; set; }

        [DefaultValue(null)]
        public string EntryMismatchExpirationMessage { get; set; }
    }
}
