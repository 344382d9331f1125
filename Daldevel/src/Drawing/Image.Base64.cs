namespace Daldevel.Drawing
{
    /// <summary>
    /// The image as base64 PNG, for data URIs in HTML reports.
    /// </summary>
    public partial class Image
    {
        /// <summary>
        /// Empty for an image without pixels.
        /// </summary>
        public string ImageToBase64()
        {
            Gdk.Pixbuf pixbuf = this;
            return pixbuf == null ? string.Empty : Convert.ToBase64String(pixbuf.SaveToBuffer("png"));
        }
    }
}
