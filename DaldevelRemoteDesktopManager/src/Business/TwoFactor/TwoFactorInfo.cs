namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A second factor's settings: its key (for an authenticator, the shared base32 secret).
    /// </summary>
    public class TwoFactorInfo
    {
        public string Key { get; set; }
    }
}
