namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// What to look for in the private vault: an entry name (or group\name path) among the
    /// entries of the given kinds; no kinds means any kind.
    /// </summary>
    public class PrivateVaultSearchParameter
    {
        public string SearchString { get; set; }

        public ConnectionType[] ConnectionTypes { get; set; }
    }
}
