namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The repositories (vaults) of a data source.
    /// </summary>
    public static partial class RepositoryManager
    {
        /// <summary>
        /// The ID of the global repository, shared by every user of a server data source.
        /// </summary>
        public static Guid GlobalRepositoryID { get; } = new Guid("00000000-0000-0000-0000-000000000001");
    }
}
