namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// The entry fields an advanced search can look in.
    /// </summary>
    public enum SearchItemType
    {
        Name,
        Group,
        ConnectionType,
        UserName,
        Keywords,
    }
}
