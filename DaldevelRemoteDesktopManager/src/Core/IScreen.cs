namespace Core.Windows
{
    /// <summary>
    /// An area of the desktop that a session can be shown on.
    /// </summary>
    public interface IScreen
    {
        Gdk.Rectangle Bounds { get; }
    }
}
