namespace RemoteDesktopManager.Business.Shared.Managers
{
    /// <summary>
    /// Holds the local key that encrypts what the program keeps on this machine.
    /// </summary>
    public static class LocalEncryptionManager
    {
        public static byte[] Key { get; set; }
    }
}
