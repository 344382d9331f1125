/*
 * Routes custom image work to the static CustomImageManager: reading an image's colour as a hex
 * string, loading the large or small version by name, and saving a connection's image. The service
 * adds no caching or checks of its own.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class CustomImageService : ICustomImageService
    {
        public string ServiceName
        {
            get
            {
                return "CustomImageService";
            }
        }

        public string GetCustomImageColorHex(string imageName)
        {
            return CustomImageManager.GetCustomImageColorHex(imageName);
        }
        public Daldevel.Drawing.Image LoadCustomLargeImage(string imageName)
        {
            return CustomImageManager.LoadCustomLargeImage(imageName);
        }
        public Daldevel.Drawing.Image LoadCustomSmallImage(string imageName)
        {
            return CustomImageManager.LoadCustomSmallImage(imageName);
        }
        /// <summary>
        /// Callers that omit cacheOnly get false, taken from this method's declared default.
        /// </summary>
        public void SaveImage(Connection connection, bool cacheOnly = false)
        {
            CustomImageManager.SaveImage(connection, cacheOnly);
        }
    }
}
