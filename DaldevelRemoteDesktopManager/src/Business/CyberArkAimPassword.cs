namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The account CyberArk AIM gave out.
    /// </summary>
    public class CyberArkAimPassword
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public string Address { get; set; }
    }
}
