namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Policies that switch the user's own credential entries off.
    /// </summary>
    public partial class Policy
    {
        public bool DisableMyPersonalCredentials { get; set; }

        public bool DisableMyPersonalPrivateKey { get; set; }

        public bool DisableMyPrivilegedAccount { get; set; }
    }
}
