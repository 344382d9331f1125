namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// The answer to a local 1Password vault's passphrase prompt.
    /// </summary>
    public class OnePasswordLoginResult
    {
        public bool Canceled { get; set; }

        public string Passphrase { get; set; }
    }
}
