namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Opens web links with campaign tracking parameters.
    /// </summary>
    public interface ITrackingService : IService
    {
        string CampaignAbout { get; }
        string CampaignCheckUpdate { get; }
        string CampaignCloud { get; }
        string CampaignDefault { get; }
        string CampaignDVLS { get; }
        string CampaignEnterpriseOnly { get; }
        string CampaignHelp { get; }
        string CampaignInfo { get; }
        string CampaignRDMO { get; }
        string CampaignRDMS { get; }
        string CampaignRegistration { get; }
        string CampaignSessionAddOnManager { get; }
        string CampaignSessionScriptToolManager { get; }
        string CampaignTaskbar { get; }
        void OpenUrl(string url);
        void OpenUrl(string url, string campaign);
    }
}
