namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The program's master key: the local key that encrypts what the program keeps on this
    /// machine (LocalEncryptionManager.Key).
    /// </summary>
    public static class UnsafeAdvancedEncryptionManager
    {
        public static byte[] Masterkey
        {
            get => global::RemoteDesktopManager.Business.Shared.Managers.LocalEncryptionManager.Key;
            set => global::RemoteDesktopManager.Business.Shared.Managers.LocalEncryptionManager.Key = value;
        }
    }
}
