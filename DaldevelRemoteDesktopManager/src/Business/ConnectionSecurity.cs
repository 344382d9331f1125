namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The permission settings of an entry (Connection.Security).
    /// </summary>
    public partial class ConnectionSecurity
    {
        public SecurityRoleOverride RoleOverride { get; set; }
    }
}
