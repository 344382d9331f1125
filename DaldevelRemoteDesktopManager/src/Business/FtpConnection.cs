namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// FTP/SFTP settings of an entry (Connection.Ftp): its private key.
    /// </summary>
    public class FtpConnection : PrivateKeySettings
    {
    }
}
