using System.Xml.Serialization;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// An entry's own icon: embedded image bytes, a linked vault image, or (for a vault image
    /// entry) the stored image.
    /// </summary>
    public partial class Connection
    {
        /// <summary>
        /// The image of a vault image entry (type SystemVaultImage).
        /// </summary>
        public CustomImageConnection CustomImage { get; set; } = new CustomImageConnection();

        [XmlIgnore]
        public bool HasImage => Image != null && Image.Length > 0;

        /// <summary>
        /// True when the entry points at one of the vault's images (CustomImageID).
        /// </summary>
        [XmlIgnore]
        public bool HasLinkedImage => !string.IsNullOrEmpty(CustomImageID);
    }
}
