namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The permission lists that export strips and import may keep.
    /// </summary>
    public partial class ConnectionSecurity
    {
        public SecurityRoleOverride ViewOverride { get; set; }

        public string[] ViewRoles { get; set; } = new string[0];

        public ConnectionPermission[] Permissions { get; set; } = new ConnectionPermission[0];

        public AllowOffline AllowOffline { get; set; }
    }

    /// <summary>
    /// One permission of an entry: a right granted or denied to roles.
    /// </summary>
    public class ConnectionPermission
    {
        public string Right { get; set; }

        public SecurityRoleOverride Override { get; set; }

        public string Roles { get; set; }
    }
}
