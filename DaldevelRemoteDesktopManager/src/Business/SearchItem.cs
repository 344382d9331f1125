namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// One condition of an advanced search: the field holds the value (case ignored).
    /// </summary>
    public class SearchItem
    {
        public SearchItemType SearchItemType { get; set; }

        public string Value { get; set; }
    }
}
