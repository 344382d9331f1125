namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The folders of the user's own images.
    /// </summary>
    public static partial class FileManager
    {
        /// <summary>
        /// The user's custom images (PNG and other rasters), in the program's configuration folder.
        /// </summary>
        public static string CustomImagePath => Path.Combine(ApplicationHomeDirectory, "CustomImages");

        /// <summary>
        /// The user's SVG images, drawn in the colour their name gives (e.g. Server.svg as "ServerRed").
        /// </summary>
        public static string CustomSvgImagePath => Path.Combine(CustomImagePath, "Svg");
    }
}
