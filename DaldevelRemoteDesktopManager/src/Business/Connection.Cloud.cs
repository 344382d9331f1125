using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The Amazon EC2 synchronizer's part of an entry: its settings on the synchronizer entry, and
    /// on an entry it made, the ID of the instance the entry stands for.
    /// </summary>
    public partial class Connection
    {
        public AmazonEC2SyncConnection AmazonEC2 { get; set; } = new AmazonEC2SyncConnection();

        /// <summary>
        /// The ID of the item in the synchronizer's source that the entry stands for.
        /// </summary>
        [DefaultValue(null)]
        public string SyncItemID { get; set; }
    }
}
