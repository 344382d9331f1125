namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The image a vault image entry stores: its bytes and their MD5.
    /// </summary>
    public class CustomImageConnection
    {
        public byte[] Image { get; set; }

        public string ImageMD5 { get; set; }
    }
}
