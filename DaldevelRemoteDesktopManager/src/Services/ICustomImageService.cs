using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The user's custom images: colour of a name, the rendered icons and the vault's image store.
    /// </summary>
    public interface ICustomImageService : IService
    {
        string GetCustomImageColorHex(string imageName);

        Daldevel.Drawing.Image LoadCustomLargeImage(string imageName);

        Daldevel.Drawing.Image LoadCustomSmallImage(string imageName);

        void SaveImage(Connection connection, bool cacheOnly = false);
    }
}
