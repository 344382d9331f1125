namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// One image picked for migration to the vault's images: the entries' image bytes as they are.
    /// </summary>
    public class CustomImageInfo
    {
        public byte[] OriginalByteArray { get; set; }
    }
}
