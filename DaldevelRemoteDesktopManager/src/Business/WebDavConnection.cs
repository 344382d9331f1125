namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// WebDAV settings of an entry (Connection.WebDav): its private key.
    /// </summary>
    public class WebDavConnection : PrivateKeySettings
    {
    }
}
