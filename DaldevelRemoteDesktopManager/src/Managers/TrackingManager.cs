/*
 * Builds links with campaign tracking parameters and opens them in the desktop's default handler.
 * CreateUrl inserts a query with source, medium and campaign before any fragment. OpenUrl passes
 * the result to xdg-open, and on failure logs and reports the error instead of throwing.
 */
using System;
using System.Diagnostics;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Properties;

namespace Daldevel.RemoteDesktopManager.Managers
{
    public static class TrackingManager
    {
        public static readonly string CampaignAbout = "about";
        public static readonly string CampaignCheckUpdate = "checkupdate";
        public static readonly string CampaignCloud = "cloud";
        public static readonly string CampaignDVLS = "dps";
        public static readonly string CampaignDefault = "default";
        public static readonly string CampaignEnterpriseOnly = "enterpriseonly";
        public static readonly string CampaignHelp = "help";
        public static readonly string CampaignInfo = "info";
        public static readonly string CampaignRDMO = "rdmo";
        public static readonly string CampaignRDMS = "rdms";
        public static readonly string CampaignRegistration = "registration";
        public static readonly string CampaignSessionAddOnManager = "addonmanager";
        public static readonly string CampaignSessionScriptToolManager = "sessionscripttoolmanager";
        public static readonly string CampaignTaskbar = "Taskbar";

        public static string CreateUrl(string url)
        {
            return TrackingManager.CreateUrl(url, TrackingManager.CampaignDefault);
        }

        public static string CreateUrl(string url, string campaign)
        {
            // A null campaign becomes the default one, while an empty string is kept as it is.
            if (campaign == null)
            {
                campaign = TrackingManager.CampaignDefault;
            }
            string baseUrl = url;
            string fragment = string.Empty;
            // Only the text between the first and second '#' is kept as the fragment, and the
            // query goes before it. For example, "base#part" with campaign "help" becomes
            // "base?utm_source=<code>&utm_medium=native&utm_campaign=help#part".
            if (url.Contains("#"))
            {
                string[] separator = new string[] { "#" };
                string[] parts = url.Split(separator, StringSplitOptions.None);
                baseUrl = parts[0];
                fragment = string.Concat("#", parts[1]);
            }
            // Placeholder order differs from argument order: {1} is the campaign and {2} is the
            // tracking code.
            return string.Format("{0}?utm_source={2}&utm_medium=native&utm_campaign={1}{3}", baseUrl, campaign, ApplicationManager.Descriptor.TrackingCode, fragment);
        }

        public static void OpenUrl(string url)
        {
            TrackingManager.OpenUrl(url, null);
        }

        public static void OpenUrl(string url, string campaign)
        {
            // Null or empty urls are ignored silently, before any tracking text is added.
            if (string.IsNullOrEmpty(url))
            {
                return;
            }
            url = TrackingManager.CreateUrl(url, campaign);
            try
            {
                // The url goes in as a single quoted argument, and no shell is involved.
                ProcessStartInfo startInfo = new ProcessStartInfo("xdg-open");
                startInfo.Arguments = "\"" + url + "\""; startInfo.UseShellExecute = false;
                Process.Start(startInfo);
            }
            catch (Exception exception)
            {
                // Start failures, such as xdg-open not being found, are logged and then shown to
                // the user with the full tracked url.
                LogManager.LogSilentError(exception);
                UIService.ShowErrorMessage(MsgResources.UnableToOpenTheUrl + url);
            }
        }
    }
}
