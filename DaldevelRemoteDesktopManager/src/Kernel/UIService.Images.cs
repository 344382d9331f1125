using System.Windows.Forms;
using Daldevel.Drawing;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Custom image dialogs, handed on to the registered IUIService.
    /// </summary>
    public static partial class UIService
    {
        /// <summary>
        /// True once a UI service is registered.
        /// </summary>
        public static bool Initialized => Service != null;

        public static Tuple<DialogResult, int> ShowGenericCommandLinkPrompt(Image image, string message, string[] options) => Service.ShowGenericCommandLinkPrompt(image, message, options);

        public static MigrateVaultCustomImagesResult ShowMigrateVaultCustomImages() => Service.ShowMigrateVaultCustomImages();

        public static MigrateCertainCustomImagesResult ShowMigrateCertainCustomImages(IEnumerable<byte[]> images) => Service.ShowMigrateCertainCustomImages(images);

        public static MigrateDuplicateCustomImagesResult ShowMigrateDuplicateCustomImages(Image image, string folder) => Service.ShowMigrateDuplicateCustomImages(image, folder);
    }
}
