using System.Text;
using Daldevel.Drawing;

namespace Daldevel.Svg
{
    /// <summary>
    /// Renders SVG text through gdk-pixbuf's SVG loader (librsvg).
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// A size x size image of the SVG; null for empty text.
        /// </summary>
        public static Image CreateImageFromSVGContent(string svgContent, int size)
        {
            if (string.IsNullOrEmpty(svgContent))
            {
                return null;
            }

            using (var loader = new Gdk.PixbufLoader("image/svg+xml"))
            {
                loader.SetSize(size, size);
                var bytes = Encoding.UTF8.GetBytes(svgContent);
                loader.Write(bytes, (ulong)bytes.Length);
                loader.Close();
                return loader.Pixbuf;
            }
        }
    }
}
