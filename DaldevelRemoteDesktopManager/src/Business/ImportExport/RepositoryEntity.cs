namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A vault (repository) of a data source.
    /// </summary>
    public class RepositoryEntity
    {
        public Guid ID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool IsAllowedOffline { get; set; }
    }
}
