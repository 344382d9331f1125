namespace Daldevel.RemoteDesktopManager.Business.Results
{
    /// <summary>
    /// One entry of an HTML overview.
    /// </summary>
    public class OverviewEntry
    {
        public TemporaryAccessWarning[] TemporaryAccessWarnings { get; set; }

        public string Title { get; set; }

        public string SubTitle { get; set; }

        /// <summary>
        /// Ready HTML (inline SVG or img tag).
        /// </summary>
        public string Image { get; set; }

        public OverviewRow[] GeneralRows { get; set; }

        public OverviewRow[] ConnectionRows { get; set; }

        public OverviewRow[] AdditionalInfoRows { get; set; }

        public OverviewRow[] AssetRows { get; set; }

        public OverviewTable CustomFieldTable { get; set; }

        public SubConnectionOverview[] SubConnectionOverviews { get; set; }
    }
}
