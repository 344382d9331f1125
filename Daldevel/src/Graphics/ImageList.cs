namespace Core.Graphics
{
    /// <summary>
    /// A list of images that a tree or list view shows by index.
    /// </summary>
    public class ImageList
    {
        public ImageCollection Images { get; } = new ImageCollection();
    }
}
