/*
 * Exposes the application's connection images through IImageService. It covers the small and large
 * image lists, the running-entry image index, default images for each connection-type enum, SVG
 * names, favicons, colour and palette lookups, and per-connection or per-index image getters.
 * Every member forwards to the static ImageManager, so the lists and the index are read from the
 * manager on each access rather than held in this class. The class stores no state of its own.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class ImageService : IImageService
    { 
        /// <summary>
        /// Read from the manager on every access; no reference is kept here.
        /// </summary>
        public Core.Graphics.ImageList LargeImageList => ImageManager.LargeImageList;

        /// <summary>
        /// The built-in running-entry image's index in the image lists.
        /// </summary>
        public int RunningImageIndex => ImageManager.RunningImageIndex;

        public string ServiceName => "ImageService";

        public Core.Graphics.ImageList SmallImageList => ImageManager.SmallImageList;
        /// <summary>
        /// The colour is worked out by the manager from the image name alone.
        /// </summary>
        public Daldevel.Drawing.Color GetColorFromImageName(string imageName)
        {
            return ImageManager.GetColorFromImageName(imageName);
        }

        /// <summary>
        /// The large-image getter has eight overloads, one for each connection-type enum. The
        /// compiler picks one from the static type of the first argument, so a value cast to a
        /// different enum type binds to that enum's overload.
        /// </summary>
        public Daldevel.Drawing.Image GetDefaultLargeImage(ConnectionType connectionType, string connectionSubType)
        {
            return ImageManager.GetDefaultLargeImage(connectionType, connectionSubType);
        }

        public Daldevel.Drawing.Image GetDefaultLargeImage(ContactConnectionType connectionType, string connectionSubType)
        {
            return ImageManager.GetDefaultLargeImage(connectionType, connectionSubType);
        }

        public Daldevel.Drawing.Image GetDefaultLargeImage(DataEntryConnectionType connectionType, string connectionSubType)
        {
            return ImageManager.GetDefaultLargeImage(connectionType, connectionSubType);
        }

        public Daldevel.Drawing.Image GetDefaultLargeImage(GroupConnectionType connectionType, string connectionSubType)
        {
            return ImageManager.GetDefaultLargeImage(connectionType, connectionSubType);
        }

        public Daldevel.Drawing.Image GetDefaultLargeImage(CredentialResolverConnectionType connectionType, string connectionSubType)
        {
            return ImageManager.GetDefaultLargeImage(connectionType, connectionSubType);
        }

        public Daldevel.Drawing.Image GetDefaultLargeImage(SessionToolConnectionType connectionType, string connectionSubType)
        {
            return ImageManager.GetDefaultLargeImage(connectionType, connectionSubType);
        }

        /// <summary>
        /// The subtype parameter name differs from the sibling overloads, but the value is
        /// forwarded the same way.
        /// </summary>
        public Daldevel.Drawing.Image GetDefaultLargeImage(DocumentConnectionType connectionType, string connectionsSubType)
        {
            return ImageManager.GetDefaultLargeImage(connectionType, connectionsSubType);
        }

		public Daldevel.Drawing.Image GetDefaultLargeImage(VPNApplication connectionType, string connectionSubType)
		{
			return ImageManager.GetDefaultLargeImage(connectionType, connectionSubType);
		}

		/// <summary>
		/// The small-image overloads follow the large ones: eight of them, one for each
		/// connection-type enum, chosen by the static type of the first argument.
		/// </summary>
		public Daldevel.Drawing.Image GetDefaultSmallImage(ConnectionType connectionType, string connectionSubType)
        {
            return ImageManager.GetDefaultSmallImage(connectionType, connectionSubType);
        }

        public Daldevel.Drawing.Image GetDefaultSmallImage(ContactConnectionType connectionType, string connectionSubType)
        {
            return ImageManager.GetDefaultSmallImage(connectionType, connectionSubType);
        }

        public Daldevel.Drawing.Image GetDefaultSmallImage(DocumentConnectionType connectionType, string connectionSubType)
        {
            return ImageManager.GetDefaultSmallImage(connectionType, connectionSubType);
        }

        public Daldevel.Drawing.Image GetDefaultSmallImage(DataEntryConnectionType connectionType, string connectionSubType)
        {
            return ImageManager.GetDefaultSmallImage(connectionType, connectionSubType);
        }

        public Daldevel.Drawing.Image GetDefaultSmallImage(GroupConnectionType connectionType, string connectionSubType)
        {
            return ImageManager.GetDefaultSmallImage(connectionType, connectionSubType);
        }

        public Daldevel.Drawing.Image GetDefaultSmallImage(CredentialResolverConnectionType connectionType, string connectionSubType)
        {
            return ImageManager.GetDefaultSmallImage(connectionType, connectionSubType);
        }

        public Daldevel.Drawing.Image GetDefaultSmallImage(SessionToolConnectionType connectionType, string connectionSubType)
        {
            return ImageManager.GetDefaultSmallImage(connectionType, connectionSubType);
        }

        public Daldevel.Drawing.Image GetDefaultSmallImage(VPNApplication connectionType, string connectionSubType)
        {
            return ImageManager.GetDefaultSmallImage(connectionType, connectionSubType);
        }

        /// <summary>
        /// Unlike the image getters, this also takes a master subtype, and it returns a name
        /// instead of an image.
        /// </summary>
        public string GetDefaultSvgName(ConnectionType connectionType, string connectionSubType, string connectionMasterSubType)
        {
            return ImageManager.GetDefaultSvgName(connectionType, connectionSubType, connectionMasterSubType);
        }

        /// <summary>
        /// timeout defaults to 2000 and is forwarded unchanged. defaultImage goes to the manager
        /// along with the website.
        /// </summary>
        public Daldevel.Drawing.Image GetFavicon(string website, Daldevel.Drawing.Image defaultImage, int timeout = 2000)
        {
            return ImageManager.GetFavicon(website, defaultImage, timeout);
        }

        /// <summary>
        /// defaultWidth is passed through with no check at this level.
        /// </summary>
        public Daldevel.Drawing.Image GetImage(string fileName, int defaultWidth)
        {
            return ImageManager.GetImage(fileName, defaultWidth);
        }

        public Daldevel.Drawing.Image GetImageByConnectionID(string connectionID)
        {
            return ImageManager.GetImageByConnectionID(connectionID);
        }

        public byte[] GetImageBytes(Daldevel.Drawing.Image image)
        {
            return ImageManager.GetImageBytes(image);
        }

        /// <summary>
        /// selected defaults to false, so a caller that omits it asks the manager with false.
        /// </summary>
        public int GetImageIndex(Connection connection, bool selected = false)
        {
            return ImageManager.GetImageIndex(connection, selected);
        }

        /// <summary>
        /// The palette type can be asked for by connection or, in the next overload, by a bare
        /// ConnectionType.
        /// </summary>
        public ImagePaletteType GetImagePaletteType(Connection connection)
        {
            return ImageManager.GetImagePaletteType(connection);
        }

        public ImagePaletteType GetImagePaletteType(ConnectionType connectionType)
        {
            return ImageManager.GetImagePaletteType(connectionType);
        }

        /// <summary>
        /// Large images can be fetched by connection or, in the next overload, by an index into the
        /// image list.
        /// </summary>
        public Daldevel.Drawing.Image GetLargeImage(Connection connection)
        {
            return ImageManager.GetLargeImage(connection);
        }

        public Daldevel.Drawing.Image GetLargeImage(int index)
        {
            return ImageManager.GetLargeImage(index);
        }

        /// <summary>
        /// Small images can be fetched by connection or, in the next overload, by index, just like
        /// the large getters.
        /// </summary>
        public Daldevel.Drawing.Image GetSmallImage(Connection connection)
        {
            return ImageManager.GetSmallImage(connection);
        }

        public Daldevel.Drawing.Image GetSmallImage(int index)
        {
            return ImageManager.GetSmallImage(index);
        }

        public string GetSvgName(Connection connection)
        {
            return ImageManager.GetSvgName(connection);
        }

        public bool IsDefaultColoredImage(Connection connection)
        {
            return ImageManager.IsDefaultColoredImage(connection);
        }

        /// <summary>
        /// The only member that returns nothing; loading is handed entirely to the manager.
        /// </summary>
        public void LoadConnectionImages()
        {
            ImageManager.LoadConnectionImages();
        }
    }
}
