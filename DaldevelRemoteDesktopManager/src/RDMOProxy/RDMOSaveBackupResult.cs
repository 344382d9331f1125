namespace Daldevel.RemoteDesktopManager.RDMOProxy
{
    /// <summary>
    /// The outcome of one online backup: whether the cloud kept it, and why not.
    /// </summary>
    public class RDMOSaveBackupResult
    {
        public bool Success { get; set; }

        public string Message { get; set; }
    }
}
