using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// How the logged user is named in logs and change stamps.
    /// </summary>
    public static partial class UserManager
    {
        /// <summary>
        /// The logged user's name; with MachineUserName it is followed by the machine's user as
        /// "name (MACHINE\user)".
        /// </summary>
        public static string FormatConnectionLogUser(ConnectionLogUserType type)
        {
            string name = SecurityManager.CurrentLoggedUserName;
            if (type == ConnectionLogUserType.MachineUserName)
            {
                name += string.Format(" ({0}\\{1})", Environment.MachineName, Environment.UserName);
            }

            return name;
        }
    }
}
