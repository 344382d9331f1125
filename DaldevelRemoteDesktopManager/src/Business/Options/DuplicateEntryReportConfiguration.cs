namespace Daldevel.RemoteDesktopManager.Business.Options
{
    /// <summary>
    /// Settings of the duplicate entries report.
    /// </summary>
    public class DuplicateEntryReportConfiguration
    {
    }
}
