using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Export and reveal rights of the current user.
    /// </summary>
    public static partial class SecurityManager
    {
        public static bool CanExport => User == null || User.IsAdministrator || !PolicyManager.Policy.DisableExport;

        public static bool RevealPasswordDisabled => PolicyManager.Policy.DisablePasswordReveal;

        public static bool AllowRevealPassword(Connection connection, bool showMessage = true)
        {
            return !RevealPasswordDisabled;
        }

        public static bool EnableEdit(Connection connection)
        {
            return CanEdit(connection).Result;
        }

        public static Guid UserInfoID => Guid.TryParse(UserInfoIDValue, out var id) ? id : Guid.Empty;
    }
}
