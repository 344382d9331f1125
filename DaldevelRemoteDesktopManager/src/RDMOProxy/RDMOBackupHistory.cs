namespace Daldevel.RemoteDesktopManager.RDMOProxy
{
    /// <summary>
    /// One online backup kept for a data source, restored by its HistoryId.
    /// </summary>
    public class RDMOBackupHistory
    {
        public int HistoryId { get; set; }

        public DateTime Date { get; set; }
    }
}
