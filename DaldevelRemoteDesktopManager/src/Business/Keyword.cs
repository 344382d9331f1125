namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// One keyword (tag) of entries: how many of the given entries carry it, and whether the
    /// current entry has it.
    /// </summary>
    public class Keyword
    {
        public string Name { get; set; }

        public int Count { get; set; }

        public bool IsSelected { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
