namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// The 1Password item the user chose, by its UUID.
    /// </summary>
    public class SelectOnePasswordEntryResult
    {
        public bool Canceled { get; set; }

        public string UuId { get; set; }
    }
}
