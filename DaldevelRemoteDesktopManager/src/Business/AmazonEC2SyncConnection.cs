using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Where the Amazon EC2 synchronizer lists instances: the region (the default console region of
    /// the options when empty) or, when set, the service address; and the access key that signs
    /// the requests.
    /// </summary>
    public class AmazonEC2SyncConnection
    {
        [DefaultValue(null)]
        public string Region { get; set; }

        [DefaultValue(null)]
        public string ServiceUrl { get; set; }

        [DefaultValue(null)]
        public string AccessKey { get; set; }

        [DefaultValue(null)]
        public string SecretKey { get; set; }
    }
}
