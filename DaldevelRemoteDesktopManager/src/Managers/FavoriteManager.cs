using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The user's favorite folders, kept in the current data source's favorites file.
    /// </summary>
    public static class FavoriteManager
    {
        public static FavoriteFolder[] Folders
        {
            get
            {
                var file = FileManager.CurrentFavoriteFolderListFileName;
                if (!File.Exists(file))
                {
                    return new FavoriteFolder[0];
                }

                return SerializationManager.LoadObjectFromString<FavoriteFolder[]>(File.ReadAllText(file)) ?? new FavoriteFolder[0];
            }
        }
    }

    /// <summary>
    /// A favorite folder: its name and the IDs of its entries.
    /// </summary>
    public class FavoriteFolder
    {
        public string Name { get; set; }

        public List<string> IDs { get; set; } = new List<string>();
    }
}
