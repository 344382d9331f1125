/*
 * Exposes the Gdk Pixbuf behind an image implementation.
 */
namespace Daldevel.Graphics
{
    public interface INativeImage
    {
        Gdk.Pixbuf NativeImage { get; }
    }
}
