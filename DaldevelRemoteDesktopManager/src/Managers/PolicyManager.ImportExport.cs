namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Policies on exporting and revealing passwords.
    /// </summary>
    public partial class Policy
    {
        public bool DisableExport { get; set; }

        public bool DisablePasswordReveal { get; set; }
    }
}
