namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The user declined to go on with an action on an entry.
    /// </summary>
    public class UserCancelConnectionException : Exception
    {
        public UserCancelConnectionException() : base("Cancelled by the user.")
        {
        }
    }
}
