namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Options of an .rdm import.
    /// </summary>
    public class ImportParameter
    {
        /// <summary>
        /// Imported entries get new IDs instead of keeping (and overwriting) theirs.
        /// </summary>
        public bool GenerateNewIDs { get; set; }
    }
}
