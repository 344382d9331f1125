namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// SCP settings of an entry (Connection.Scp): its private key.
    /// </summary>
    public class ScpConnection : PrivateKeySettings
    {
    }
}
