namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Role membership of a user.
    /// </summary>
    public static partial class SecurityRoleManager
    {
        /// <summary>
        /// True when one of the roles names the user, by ID or by name (case-insensitive).
        /// </summary>
        public static bool UserHasRole(string[] roles, string userID, string userName)
        {
            return roles != null && roles.Any(r => (!string.IsNullOrEmpty(userID) && string.Equals(r, userID, StringComparison.OrdinalIgnoreCase)) || (!string.IsNullOrEmpty(userName) && string.Equals(r, userName, StringComparison.OrdinalIgnoreCase)));
        }
    }
}
