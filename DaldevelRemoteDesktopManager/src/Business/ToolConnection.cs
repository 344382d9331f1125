using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Settings of a session tool entry (macro/script), and the credentials a tool runs with.
    /// </summary>
    public partial class ToolConnection
    {
        public SessionToolConnectionType ConnectionType { get; set; }

        [DefaultValue(null)]
        public string ConnectionSubType { get; set; }

        /// <summary>
        /// The script or command text the tool runs.
        /// </summary>
        [DefaultValue(null)]
        public string Script { get; set; }

        [DefaultValue(null)]
        public string UserName { get; set; }

        [DefaultValue(null)]
        public string Domain { get; set; }

        [DefaultValue(null)]
        public string Password { get; set; }
    }
}
