namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Where an entry's private key is kept.
    /// </summary>
    public enum PrivateKeyType
    {
        NoKey,
        Data,
        File,
    }
}
