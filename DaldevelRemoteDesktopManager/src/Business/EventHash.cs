namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A remembered approval of an entry's risky events: the entry and the hash of its events.
    /// </summary>
    public class EventHash
    {
        public Guid ConnectionGuid { get; set; }

        public string Hash { get; set; }
    }
}
