namespace Daldevel.RemoteDesktopManager.Business.Helpers
{
    /// <summary>
    /// Unprotected export text, and whether it was protected.
    /// </summary>
    public class ImportExportUnprotectResult
    {
        public ImportExportUnprotectResult(string data, bool wasProtected)
        {
            Data = data;
            WasProtected = wasProtected;
        }

        public string Data { get; }

        public bool WasProtected { get; }
    }
}
