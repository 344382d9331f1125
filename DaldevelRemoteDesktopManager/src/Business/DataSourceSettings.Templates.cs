namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The data source's template, entry-rule and synchronizer settings.
    /// </summary>
    public partial class DataSourceSettings
    {
        public AddEntryMode AddEntryMode { get; set; }

        public bool AllowSharedTemplates { get; set; } = true;

        public bool AllowLocalTemplates { get; set; } = true;

        /// <summary>
        /// Entry fields every entry must fill, with their length rules.
        /// </summary>
        public MandatoryPropertyEntity[] MandatoryProperties { get; set; } = new MandatoryPropertyEntity[0];

        public bool EnableSynchronizationByNonAdministrators { get; set; }

        public ConnectionLogUserType ConnectionLogUserType { get; set; }
    }
}
