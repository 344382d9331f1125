using Daldevel.RemoteDesktopManager.Managers;
using Image = Daldevel.Drawing.Image;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The icon of an entry kind: its SVG, palette and the images drawn from them.
    /// </summary>
    public partial interface IConnectionTypeDescriptor
    {
        string SvgName { get; }

        ImagePaletteType ImagePaletteType { get; }

        Image DefaultLargeImage { get; }

        Image DefaultSmallImage { get; }

        Image GetLargeImage(string subType);

        Image GetSmallImage(string subType);
    }
}
