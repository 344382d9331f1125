namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// How a refresh of the entries is done.
    /// </summary>
    public enum RefreshConnectionsMode
    {
        None,
    }

    /// <summary>
    /// The part of the data-source settings an editor opens on.
    /// </summary>
    public enum DataSourceSettingsSections
    {
        None,
    }
}
