using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Role checks of the logged user on entries. The data sources here have no role model, so
    /// every existing entry may be executed.
    /// </summary>
    public static partial class SecurityRoleManager
    {
        public static bool CanExecute(Connection connection)
        {
            return connection != null;
        }
    }
}
