using System.Diagnostics;

namespace Daldevel.RemoteDesktopManager.Business.Connectors.Results
{
    /// <summary>
    /// A session shown inside the main window. The GTK program opens every session in its own
    /// window, so nothing creates one yet.
    /// </summary>
    public class EmbeddedConnectionResult : ConnectionResult
    {
        public EmbeddedConnectionResult(Connection connection, Process process)
            : base(connection, process)
        {
        }

        public override bool IsOpenedEmbedded => true;
    }
}
