using Daldevel.RemoteDesktopManager.Managers;
using Image = Daldevel.Drawing.Image;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Common part of the entry-type descriptors: type value, sub-type, display name, type ID and
    /// the icon (an embedded SVG drawn with the family's palette).
    /// </summary>
    public abstract partial class BaseConnectionTypeDescriptor : IConnectionTypeDescriptor
    {
        public abstract object TypeValue { get; }

        /// <summary>
        /// Null for the descriptors that stand for a whole type.
        /// </summary>
        public virtual string SubType => null;

        public abstract string Name { get; }

        /// <summary>
        /// Type name followed by the sub-type, as the managers' GetTypeID build it.
        /// </summary>
        public virtual string TypeID => TypeValue.ToString() + SubType;

        /// <summary>
        /// Name of the embedded SVG (Resources/Svg/names.txt) without palette prefix.
        /// </summary>
        public abstract string SvgName { get; }

        public abstract ImagePaletteType ImagePaletteType { get; }

        public virtual string GetSvgName(string subType)
        {
            return SvgName;
        }

        /// <summary>
        /// The sub-types this kind offers, each with its own icon; none unless a kind has some.
        /// </summary>
        public virtual IEnumerable<string> GetSubModes()
        {
            return new string[0];
        }

        public Image GetLargeImage(string subType)
        {
            return ImageResources.GetSvgLargeImage(GetSvgName(subType), ImagePaletteType);
        }

        public Image GetSmallImage(string subType)
        {
            return ImageResources.GetSvgSmallImage(GetSvgName(subType), ImagePaletteType);
        }

        public Image DefaultLargeImage => GetLargeImage(SubType);

        public Image DefaultSmallImage => GetSmallImage(SubType);

        public override string ToString()
        {
            return Name;
        }
    }
}
