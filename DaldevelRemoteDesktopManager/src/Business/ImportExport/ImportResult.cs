namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Outcome of an .rdm import: the entries saved into the data source.
    /// </summary>
    public class ImportResult
    {
        public bool Success { get; set; }

        public Connection[] Connections { get; set; } = new Connection[0];
    }
}
