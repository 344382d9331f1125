using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Settings that a data source carries for every user of it; the data source stores them
    /// (as XML) beside its entries.
    /// </summary>
    public partial class DataSourceSettings
    {
        /// <summary>
        /// True: an automatic disconnect goes offline when the data source allows it; otherwise
        /// it logs off.
        /// </summary>
        public DefaultBoolean AutoLockGoOfflineIfAvailable { get; set; }

        /// <summary>
        /// True: closing the program disconnects the data source as an automatic lock does.
        /// </summary>
        public DefaultBoolean AutoLockOnClose { get; set; }

        /// <summary>
        /// The data source's own ID, kept inside it, so copies of the same database are known as
        /// one.
        /// </summary>
        public string DBID { get; set; }

        /// <summary>
        /// Add-ons every user of the data source must have.
        /// </summary>
        public string[] InstalledAddOns { get; set; }

        public bool DisableDataSourcePassword { get; set; }

        public bool ForceApplicationPasswordWindows { get; set; }

        public bool ForceApplicationGoogleAuthentification { get; set; }

        public bool ForceApplicationDuoAuthentification { get; set; }

        public bool HideRegistration { get; set; }

        /// <summary>
        /// A message shown to every user when the data source is opened.
        /// </summary>
        public string SystemMessage { get; set; }

        public string SecurityProviderName { get; set; }

        public bool LoadSessionToolInSessions { get; set; }

        [DefaultValue(MajorVersionMismatchMode.Allow)]
        public MajorVersionMismatchMode MajorVersionMismatchMode { get; set; }

        public bool DisableAutoUpdateLinux { get; set; }

        public bool DisableStackTrace { get; set; }

        /// <summary>
        /// The data source's own second factor (an authenticator key); null when it has none.
        /// </summary>
        [DefaultValue(null)]
        public TwoFactorInfo TwoFactor { get; set; }
    }
}
