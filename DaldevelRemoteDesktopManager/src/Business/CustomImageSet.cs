namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A user SVG of the custom image folder as offered for entries: its name with the default
    /// colour, an MD5 of its base name and the file's path.
    /// </summary>
    public class CustomImageSet
    {
        public string ImageName { get; set; }

        public string ImageMD5 { get; set; }

        public string SvgImagePath { get; set; }
    }
}
