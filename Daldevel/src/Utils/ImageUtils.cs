using Daldevel.Drawing;

namespace Daldevel.Utils
{
    /// <summary>
    /// Decoding and resizing of raster images.
    /// </summary>
    public static class ImageUtils
    {
        /// <summary>
        /// A copy scaled to width x height; null for a null image.
        /// </summary>
        public static Image ResizeImage(Image image, int width, int height)
        {
            Gdk.Pixbuf pixbuf = image;
            return pixbuf?.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
        }

        /// <summary>
        /// The image the bytes hold (PNG, JPEG, ICO, BMP...); null for no bytes.
        /// </summary>
        public static Image GetImageFromBytes(byte[] bytes)
        {
            return bytes == null || bytes.Length == 0 ? null : new Gdk.Pixbuf(bytes);
        }
    }
}
