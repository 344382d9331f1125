namespace Daldevel.RemoteDesktopManager.Business.Options
{
    /// <summary>
    /// Options of this installation that are kept in their own file beside the options.
    /// </summary>
    public partial class OptionExtension
    {
        public string HttpBrowserLinkerApplicationKey { get; set; }

        public List<Business.IgnoredSystemMessageInfo> IgnoredSystemMessageList { get; set; } = new List<Business.IgnoredSystemMessageInfo>();

        public string InstallationID { get; set; }

        /// <summary>
        /// Hash of InstallationID with the machine name; a mismatch means the file came from
        /// another machine.
        /// </summary>
        public string InstallationIDHash { get; set; }

        public HostValue SelectHostByOptionMac { get; set; }

        /// <summary>
        /// The licence token kept on this machine; null when there is none.
        /// </summary>
        public string LocalLicenseToken { get; set; }
    }
}
