namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// User names by user ID.
    /// </summary>
    public static partial class UserManager
    {
        /// <summary>
        /// The current user's name for their own ID, else the ID itself.
        /// </summary>
        public static string GetUserNameByUserInfoID(string userInfoID)
        {
            return userInfoID == SecurityManager.UserInfoIDValue ? SecurityManager.CurrentLoggedUserName : userInfoID;
        }
    }
}
