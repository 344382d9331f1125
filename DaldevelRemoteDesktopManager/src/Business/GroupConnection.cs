using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Settings of a folder entry: its kind and the host and credentials that the entries inside
    /// can take from it.
    /// </summary>
    public class GroupConnection
    {
        public GroupConnectionType GroupType { get; set; } = GroupConnectionType.Group;

        [DefaultValue(null)]
        public string ConnectionSubType { get; set; }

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
    }
}
