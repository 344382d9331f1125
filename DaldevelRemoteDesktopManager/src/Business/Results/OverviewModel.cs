namespace Daldevel.RemoteDesktopManager.Business.Results
{
    /// <summary>
    /// What EntryOverview.hbs renders: the report title, its warnings and one block per entry.
    /// </summary>
    public class OverviewModel
    {
        public string FileName { get; set; }

        public OverviewWarning[] Warnings { get; set; }

        public OverviewEntry[] Entries { get; set; }
    }
}
