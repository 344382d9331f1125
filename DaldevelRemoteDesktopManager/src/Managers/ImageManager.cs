using Daldevel.RemoteDesktopManager.Business;
using Drawing = Daldevel.Drawing;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// File-type icons from the desktop's icon theme, and the import of a user image into the
    /// vault's images.
    /// </summary>
    public static partial class ImageManager
    {
        /// <summary>
        /// The icon theme's icon for files with this extension (e.g. ".pdf"), 16 px when small
        /// else 32 px; null when the theme has none. The type is guessed from the name alone, so
        /// no file is read (useFileAttributes).
        /// </summary>
        public static Drawing.Image GetIconFromExtension(string extension, bool small, bool useFileAttributes)
        {
            string contentType = GLib.ContentType.Guess("file" + extension, out byte data, 0, out bool uncertain);
            int size = small ? 16 : 32;
            using (var info = Gtk.IconTheme.Default.LookupIcon(GLib.ContentType.GetIcon(contentType), size, Gtk.IconLookupFlags.ForceSize))
            {
                return info?.LoadIcon();
            }
        }

        /// <summary>
        /// Asks for an image file and saves it as one of the vault's images, named after the file;
        /// null when the user cancels.
        /// </summary>
        public static Connection ImportCustomImage()
        {
            string fileName = Kernel.UIService.ShowOpenFileDialog("Import custom image");
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }

            // A file that is not an image is refused.
            Drawing.Image picture;
            try
            {
                picture = Daldevel.Utils.ImageUtils.GetImageFromBytes(File.ReadAllBytes(fileName));
            }
            catch (GLib.GException)
            {
                picture = null;
            }

            if (picture == null)
            {
                UIManager.ShowErrorMessage(string.Format(Properties.MsgResources.TheFileXisEmptyOrInvalid, Path.GetFileName(fileName)));
                return null;
            }

            var image = new Connection
            {
                ConnectionType = ConnectionType.SystemVaultImage,
                Name = Path.GetFileNameWithoutExtension(fileName),
            };
            image.CustomImage.Image = File.ReadAllBytes(fileName);
            image.CustomImage.ImageMD5 = UnsafeEncryptionManager.CalculateMD5(image.CustomImage.Image);
            CustomImageManager.SaveImage(image);
            return image;
        }
    }
}
