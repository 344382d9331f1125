using System.Diagnostics;

namespace Daldevel.RemoteDesktopManager.Business.Connectors.Results
{
    /// <summary>
    /// A session opened through another open session (its jump host, Parent).
    /// </summary>
    public class JumpedConnectionResult : ConnectionResult
    {
        public JumpedConnectionResult(Connection connection, Process process, ConnectionResult parent)
            : base(connection, process)
        {
            Parent = parent;
        }

        public ConnectionResult Parent { get; }
    }
}
