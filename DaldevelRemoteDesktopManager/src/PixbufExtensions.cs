using System.Runtime.InteropServices;

namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// Pixel data of a Gdk.Pixbuf as bytes (the GTK# bindings in use have no PixelBytes).
    /// </summary>
    internal static class PixbufExtensions
    {
        /// <summary>
        /// Copies the pixbuf's pixels: every row but the last is Rowstride long, the last only as
        /// long as its pixels.
        /// </summary>
        public static byte[] PixelData(this Gdk.Pixbuf pixbuf)
        {
            var data = new byte[pixbuf.Rowstride * (pixbuf.Height - 1) + pixbuf.Width * ((pixbuf.NChannels * pixbuf.BitsPerSample + 7) / 8)];
            Marshal.Copy(pixbuf.Pixels, data, 0, data.Length);
            return data;
        }
    }
}
