using System.Net.Http;
using System.Windows.Forms;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Properties;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Reads the version document at the options' UpdateRepositoryUri and tells the user whether
    /// a newer version than the running one is published. The document holds "Key=Value" lines:
    /// Version (the stable version), BetaVersion (taken when the options include betas and it is
    /// newer) and DownloadUrl (opened when the user wants the new version); other lines are
    /// ignored.
    /// </summary>
    public static class UpdateManager
    {
        /// <summary>
        /// Checks now, at the user's request: every outcome is shown.
        /// </summary>
        public static void CheckForUpdate()
        {
            Check(false, false);
        }

        /// <summary>
        /// Checks in the background. An automatic check is skipped without internet access;
        /// silent shows only a newer version, not "up to date" or a failure.
        /// </summary>
        public static void CheckForUpdateAsync(bool isAutoUpdate, bool silent)
        {
            Task.Run(() => Check(isAutoUpdate, silent));
        }

        private static void Check(bool isAutoUpdate, bool silent)
        {
            if (isAutoUpdate && !SystemManager.AllowInternetAccess)
            {
                return;
            }

            Dictionary<string, string> document;
            Version latest;
            try
            {
                document = Download(OptionManager.Options.UpdateRepositoryUri);
                latest = new Version(document["Version"]);
                if (OptionManager.Options.CheckForUpdateIncludeBeta && document.TryGetValue("BetaVersion", out var beta) && new Version(beta) > latest)
                {
                    latest = new Version(beta);
                }
            }
            catch (Exception ex)
            {
                LogManager.LogSilentError(ex);
                if (!silent)
                {
                    UIService.ShowErrorMessage(string.Format(MsgResources.UnableToCheckForUpdateX, ex.Message));
                }

                return;
            }

            if (latest > new Version(ApplicationManager.Version))
            {
                if (UIService.ShowYesNoQuestionMessage(string.Format(MsgResources.NewVersionXAvailableDoYouWantToDownloadIt, latest)) == DialogResult.Yes
                    && document.TryGetValue("DownloadUrl", out var url))
                {
                    TrackingManager.OpenUrl(url, TrackingManager.CampaignCheckUpdate);
                }
            }
            else if (!silent)
            {
                UIService.ShowMessage(string.Format(MsgResources.YouHaveTheLatestVersionX, ApplicationManager.Version));
            }
        }

        private static Dictionary<string, string> Download(string uri)
        {
            using (var client = new HttpClient(ProxyManager.CreateProxyHttpClientHandler(), true))
            {
                client.Timeout = TimeSpan.FromSeconds(30);
                var download = client.GetStringAsync(uri);
                // On the GTK thread its events go on while the download waits, so that the
                // certificate prompt can show.
                while (GLib.MainContext.Depth > 0 && !download.IsCompleted)
                {
                    ApplicationManager.DoEvents();
                    Thread.Sleep(10);
                }

                var text = download.GetAwaiter().GetResult();
                var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (var line in text.Split('\n'))
                {
                    var separator = line.IndexOf('=');
                    if (separator > 0)
                    {
                        values[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
                    }
                }

                return values;
            }
        }
    }
}
