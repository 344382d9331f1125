using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The script settings of an entry (Connection.Script): a script kept in the entry itself.
    /// </summary>
    public class ScriptConnection
    {
        [DefaultValue(false)]
        public bool IsEmbeddedScript { get; set; }

        [DefaultValue(null)]
        public string EmbeddedScript { get; set; }
    }
}
