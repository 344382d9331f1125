namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// An advanced search: the conditions an entry must all meet; a saved search also has a name
    /// and a description.
    /// </summary>
    public class SearchItemParameters
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public List<SearchItem> Items { get; set; } = new List<SearchItem>();
    }
}
