/*
 * Exposes TrackingManager's campaign strings and URL opening through ITrackingService, reading
 * each value from the static manager on every access rather than storing it. The fourteen Campaign
 * properties are expression-bodied, so any change in TrackingManager shows on the next read. The
 * two-argument OpenUrl takes a campaign string, such as one of these values, while the
 * one-argument overload passes only the URL.
 */
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class TrackingService : ITrackingService
    {
        public string CampaignAbout => TrackingManager.CampaignAbout;

        public string CampaignCheckUpdate => TrackingManager.CampaignCheckUpdate;

        public string CampaignCloud => TrackingManager.CampaignCloud;

        public string CampaignDefault => TrackingManager.CampaignDefault;

        public string CampaignDVLS => TrackingManager.CampaignDVLS;

        public string CampaignEnterpriseOnly => TrackingManager.CampaignEnterpriseOnly;

        public string CampaignHelp => TrackingManager.CampaignHelp;

        public string CampaignInfo => TrackingManager.CampaignInfo;

        public string CampaignRDMO => TrackingManager.CampaignRDMO;

        public string CampaignRDMS => TrackingManager.CampaignRDMS;

        public string CampaignRegistration => TrackingManager.CampaignRegistration;

        public string CampaignSessionAddOnManager => TrackingManager.CampaignSessionAddOnManager;

        public string CampaignSessionScriptToolManager => TrackingManager.CampaignSessionScriptToolManager;

        public string CampaignTaskbar => TrackingManager.CampaignTaskbar;

        public string ServiceName => "TrackingService";

        public void OpenUrl(string url)
        {
            TrackingManager.OpenUrl(url);
        }

        public void OpenUrl(string url, string campaign)
        {
            TrackingManager.OpenUrl(url, campaign);
        }
    }
}
