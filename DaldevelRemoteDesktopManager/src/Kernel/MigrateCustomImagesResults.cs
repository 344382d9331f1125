using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Answer of the "migrate all images" dialog: cancelled, or the vault folder to put them in.
    /// </summary>
    public class MigrateVaultCustomImagesResult
    {
        public bool Canceled { get; set; }

        public string Folder { get; set; }
    }

    /// <summary>
    /// Answer of the "select images to migrate" dialog: the images picked and the vault folder.
    /// </summary>
    public class MigrateCertainCustomImagesResult
    {
        public bool Canceled { get; set; }

        public List<CustomImageInfo> Images { get; set; }

        public string Folder { get; set; }
    }

    /// <summary>
    /// Answer for an image the vault already holds: 0 use the existing one, 1 add a new one,
    /// 2 skip; ApplyToAllDuplicates keeps the choice for the following duplicates.
    /// </summary>
    public class MigrateDuplicateCustomImagesResult
    {
        public int Result { get; set; }

        public bool ApplyToAllDuplicates { get; set; }
    }
}
