using System.Windows.Forms;
using Daldevel.Drawing;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Custom image dialogs: the migration of entries' own images to the vault's images.
    /// </summary>
    public partial interface IUIService
    {
        /// <summary>
        /// Offers the options as buttons; Item2 is the index of the one chosen, -1 when cancelled.
        /// </summary>
        Tuple<DialogResult,int> ShowGenericCommandLinkPrompt(Image image, string message, string[] options);

        MigrateVaultCustomImagesResult ShowMigrateVaultCustomImages();

        MigrateCertainCustomImagesResult ShowMigrateCertainCustomImages(IEnumerable<byte[]> images);

        MigrateDuplicateCustomImagesResult ShowMigrateDuplicateCustomImages(Image image, string folder);
    }
}
