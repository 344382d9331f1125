namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The repository (vault) in use.
    /// </summary>
    public static partial class RepositoryManager
    {
        public static string RepositoryID => EngineCurrencyManager.CurrentUIEngine.RepositoryID;

        /// <summary>
        /// True when the data source and repository are those in use (IDs compared
        /// case-insensitively).
        /// </summary>
        public static bool IsCurrentRepository(string dataSourceId, string repositoryId)
        {
            return string.Equals(dataSourceId, ConnectionManager.DataSourceID, StringComparison.OrdinalIgnoreCase) && string.Equals(repositoryId, RepositoryID, StringComparison.OrdinalIgnoreCase);
        }
    }
}
