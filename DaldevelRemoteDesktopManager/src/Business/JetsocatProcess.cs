using System.Diagnostics;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The Jetsocat tunnel running for an entry (Connection.Jetsocat): its process and listeners.
    /// </summary>
    public class JetsocatProcess
    {
        public Process Process { get; set; }

        public JetsocatListener[] Listeners { get; set; } = new JetsocatListener[0];

        /// <summary>
        /// Ends the tunnel's process if it is still running.
        /// </summary>
        public void Kill()
        {
            if (Process != null && !Process.HasExited)
            {
                Process.Kill();
            }
        }
    }
}
