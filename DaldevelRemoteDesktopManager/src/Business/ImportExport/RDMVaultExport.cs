namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// One vault of an .rdx export, with its export document.
    /// </summary>
    public class RDMVaultExport
    {
        public string DatabaseID { get; set; }

        public string VaultID { get; set; }

        public string VaultName { get; set; }

        public string VaultDescription { get; set; }

        public bool VaultAllowOffline { get; set; }

        public RDMExport RDMExport { get; set; }
    }
}
