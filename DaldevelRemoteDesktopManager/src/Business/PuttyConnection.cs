namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// PuTTY settings of an entry (Connection.Putty): its private key.
    /// </summary>
    public class PuttyConnection : PrivateKeySettings
    {
    }
}
