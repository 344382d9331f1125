using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Settings of a data entry: its kinds, the host and credentials it keeps, and its custom
    /// actions.
    /// </summary>
    public partial class DataEntryConnection
    {
        public List<DataEntryConnectionTypeInfo> ConnectionTypes { get; set; } = new List<DataEntryConnectionTypeInfo>();

        [DefaultValue(null)]
        public string Host { get; set; }

        [DefaultValue(0)]
        public int Port { get; set; }

        [DefaultValue(null)]
        public string UserName { get; set; }

        [DefaultValue(null)]
        public string Domain { get; set; }

        [DefaultValue(null)]
        public string Password { get; set; }

        [DefaultValue(null)]
        public string ConnectionString { get; set; }

        public List<ConnectionCustomAction> CustomActions { get; set; } = new List<ConnectionCustomAction>();
    }

    /// <summary>
    /// One kind held by a data entry.
    /// </summary>
    public partial class DataEntryConnectionTypeInfo
    {
        public DataEntryConnectionType DataEntryConnectionType { get; set; }

        [DefaultValue(null)]
        public string SubConnectionType { get; set; }
    }
}
