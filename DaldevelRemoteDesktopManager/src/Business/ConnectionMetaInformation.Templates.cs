using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Password history and remote-management parts of the information block.
    /// </summary>
    public partial class ConnectionMetaInformation
    {
        [DefaultValue(null)]
        public PasswordHistory[] PasswordHistory { get; set; }

        /// <summary>
        /// The password history as the data source keeps it protected.
        /// </summary>
        [DefaultValue(null)]
        public string SafePasswordHistory { get; set; }

        [DefaultValue(null)]
        public string ServerRemoteManagementUrl { get; set; }

        public ConnectionMetaInformation Clone()
        {
            var clone = (ConnectionMetaInformation)MemberwiseClone();
            clone.PasswordHistory = ClonePasswordHistoryList()?.ToArray();
            return clone;
        }

        /// <summary>
        /// Copies of the history items; null when there is no history.
        /// </summary>
        public List<PasswordHistory> ClonePasswordHistoryList()
        {
            return PasswordHistory?.Select(h => new PasswordHistory { ModifiedDate = h.ModifiedDate, ModifiedUserName = h.ModifiedUserName, Password = h.Password }).ToList();
        }
    }
}
