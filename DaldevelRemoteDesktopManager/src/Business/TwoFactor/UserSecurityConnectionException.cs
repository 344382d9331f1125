namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A security check of the user failed in a way that ends the logon.
    /// </summary>
    public class UserSecurityConnectionException : Exception
    {
        public UserSecurityConnectionException(string message) : base(message)
        {
        }
    }
}
