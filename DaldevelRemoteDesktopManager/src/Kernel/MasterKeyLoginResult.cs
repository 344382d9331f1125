namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// The answer to the master-key prompt of a protected export file.
    /// </summary>
    public class MasterKeyLoginResult
    {
        public bool Canceled { get; set; }

        public string MasterKey { get; set; }
    }
}
