namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Rights a role may hold on a data source.
    /// </summary>
    public enum SecurityRoleDataSourceRight
    {
        ManageLocalImages,
    }
}
