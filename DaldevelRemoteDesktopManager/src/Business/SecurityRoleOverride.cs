namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// How a right is decided for an entry or template: inherited, everyone (Disabled = no
    /// restriction), granted, denied, or granted to the listed roles.
    /// </summary>
    public enum SecurityRoleOverride
    {
        Default,
        Inherit,
        Disabled,
        Enabled,
        Deny,
        DenyThroughInheritance,
        PermissionsFromGroup,
        RoleOverride,
    }
}
