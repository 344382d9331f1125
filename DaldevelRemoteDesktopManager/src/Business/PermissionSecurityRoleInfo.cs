namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// One right of a template or entry: how it is decided and, for RoleOverride, the roles that
    /// have it.
    /// </summary>
    public class PermissionSecurityRoleInfo
    {
        public SecurityRoleRight Right { get; set; }

        public SecurityRoleOverride Override { get; set; }

        public string[] Roles { get; set; } = new string[0];
    }
}
