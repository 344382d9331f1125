using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The current vault as an entity.
    /// </summary>
    public static partial class RepositoryManager
    {
        /// <summary>
        /// The vault of the current data source (local sources have one: the data source itself).
        /// </summary>
        public static RepositoryEntity Repository
        {
            get
            {
                var dataSource = ConnectionManager.DataSource;
                if (dataSource == null)
                {
                    return null;
                }

                return new RepositoryEntity { ID = Guid.TryParse(RepositoryID, out var id) ? id : GlobalRepositoryID, Name = dataSource.Name, IsAllowedOffline = true };
            }
        }

        public static string GetRepositoryName(Guid repositoryID)
        {
            var repository = Repository;
            return repository != null && repository.ID == repositoryID ? repository.Name : string.Empty;
        }
    }
}
