namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Policy that switches every session event off.
    /// </summary>
    public partial class Policy
    {
        public bool ForceDisableAllSessionEvents { get; set; }
    }
}
