using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.UI
{
    /// <summary>
    /// Entry > Download favicon.
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// The selected web entry's image becomes its site's favicon (ImageManager.GetFavicon); the
        /// entry is saved.
        /// </summary>
        private void DownloadFavicon(Connection entry)
        {
            string url = ConnectionTypeManager.Find(entry)?.GetWebUrl(entry);
            var favicon = url == null ? null : ImageManager.GetFavicon(url, null);
            if (favicon == null)
            {
                UIService.ShowWarningMessage(url == null ? "The entry is not a web entry." : "No favicon was found at " + url);
                return;
            }

            entry.Image = ImageManager.GetImageBytes(favicon);
            entry.ImageMD5 = UnsafeEncryptionManager.CalculateMD5(entry.Image);
            EngineCurrencyManager.DataSourceEngine.Save(entry);
        }
    }
}
