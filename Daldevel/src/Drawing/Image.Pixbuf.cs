namespace Daldevel.Drawing
{
    /// <summary>
    /// The image's Gdk pixbuf, for GTK calls.
    /// </summary>
    public partial class Image
    {
        public Gdk.Pixbuf ToPixbuf() => this;
    }
}
