using Daldevel.Drawing;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Scales icon sizes and images from the 96 DPI design size to the screen's resolution.
    /// </summary>
    public static class DpiManager
    {
        public const int DefaultDpi = 96;

        /// <summary>
        /// The resolution of the default screen, or 96 when there is none (or it reports none).
        /// </summary>
        public static int CurrentDpi
        {
            get
            {
                var resolution = Gdk.Screen.Default?.Resolution ?? -1;
                return resolution > 0 ? (int)Math.Round(resolution) : DefaultDpi;
            }
        }

        public static int ScaleSize(int size, int? deviceDpi = null)
        {
            var dpi = deviceDpi ?? CurrentDpi;
            return dpi == DefaultDpi ? size : (int)Math.Round(size * dpi / (double)DefaultDpi);
        }

        public static Image ScaleImage(Image image, float scale)
        {
            Gdk.Pixbuf pixbuf = image;
            if (pixbuf == null || scale == 1)
            {
                return image;
            }

            var width = Math.Max(1, (int)Math.Round(pixbuf.Width * scale));
            var height = Math.Max(1, (int)Math.Round(pixbuf.Height * scale));
            return pixbuf.ScaleSimple(width, height, Gdk.InterpType.Bilinear);
        }
    }
}
