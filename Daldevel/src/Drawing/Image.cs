/*
 * Wraps a Gdk.Pixbuf as an Image that converts implicitly to and from Pixbuf, and loads images
 * from a file, a stream or an embedded resource. All three loaders pass a stream to
 * LoadImageFromStream, which decodes it with a PixbufLoader and then closes both the loader and
 * the stream. The name-only constructor holds no pixbuf, so IsNull is true and Width and Height
 * report zero until a loaded image is used instead.
 */
using System.IO;
using Daldevel.Graphics;
using Daldevel.RemoteDesktopManager.Managers;
using Color = Daldevel.Drawing.Color;

namespace Daldevel.Drawing
{
    public partial class Image : INativeImage
    {
        private readonly Gdk.Pixbuf backingImage;

        private Image(Gdk.Pixbuf backingImage)
        {
            this.backingImage = backingImage;
        }

        /// <summary>
        /// Records only the name; backingImage stays null, so Copy and Dispose throw on such an
        /// instance.
        /// </summary>
        public Image(string imageName)
        {
            this.ImageName = imageName;
        }

        public bool IsNull { get => backingImage == null; }
        public int Height { get => backingImage?.Height ?? 0; }
        public string ImageName { get; set; }
        /// <summary>
        /// Returns the backing pixbuf through the implicit conversion below.
        /// </summary>
        public Gdk.Pixbuf NativeImage { get => this; }
        public object Tag { get; set; }
        public int Width { get => backingImage?.Width ?? 0; }

        public static implicit operator Gdk.Pixbuf(Image image)
        {
            if (image == null)
            {
                return null;
            }
            return image.backingImage;
        }

        /// <summary>
        /// A null pixbuf yields a null Image rather than an empty wrapper, so IsNull is only true
        /// for name-only instances.
        /// </summary>
        public static implicit operator Image(Gdk.Pixbuf image)
        {
            if (image != null)
            {
                return new Image(image);
            }

            return null;
        }

        /// <summary>
        /// Clones the pixbuf, so the copy can be disposed without affecting this instance.
        /// </summary>
        public Image Copy()
        {
            return new Image(this.backingImage.Clone() as Gdk.Pixbuf);
        }

        public void Dispose()
        {
            this.backingImage.Dispose();
        }

        public static Image FromFile(string fileName)
        {
            return Image.LoadImageFromFile(fileName);
        }

        public static Image FromStream(Stream stream)
        {
            return Image.LoadImageFromStream(stream);
        }

        /// <summary>
        /// Name is the resource file name without extension; for example "Folder" loads
        /// "Daldevel.RemoteDesktopManager.Resources.Images.Folder.png".
        /// </summary>
        public static Image GetImageNamed(string name)
        {
            return Image.LoadImageFromResource($"Daldevel.RemoteDesktopManager.Resources.Images.{name}.png");
        }

        private static Image LoadImageFromStream(Stream stream)
        {
            if (stream == null)
            {
                return null;
            }

            // The loader reads the whole stream in its constructor, so Pixbuf is ready on the next
            // line.
            var loader = new Gdk.PixbufLoader(stream);

            try
            {
                return new Image(loader.Pixbuf);
            }
            finally
            {
                // Runs after Pixbuf is read, so the returned Image keeps its pixbuf while the
                // loader and the caller's stream are closed, including when loading throws.
                loader.Close();
                loader.Dispose();
                stream.Close();
                stream.Dispose();
            }
        }

        private static Image LoadImageFromFile(string file)
        {
            if (string.IsNullOrEmpty(file))
            {
                return null;
            }

            // FileMode.Open throws if the file does not exist; only null or empty paths return
            // null.
            using (var backingStream = new FileStream(file, FileMode.Open, FileAccess.Read))
            {
                return LoadImageFromStream(backingStream);
            }
        }

        private static Image LoadImageFromResource(string qualifiedResourceName)
        {
            using (Stream stream = ImageResources.GetManifestResource(qualifiedResourceName))
            {
                // A missing resource yields null instead of throwing.
                return stream == null ? null : LoadImageFromStream(stream);
            }
        }
    }
}
