using System.Diagnostics;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The outcome of opening an entry as a session: the entry and the client program's process
    /// that runs the session; the session is closed once that process has ended.
    /// </summary>
    public class ConnectionResult
    {
        private readonly DateTime startTime = DateTime.Now;

        public ConnectionResult(Connection connection, Process process)
        {
            Connection = connection;
            Process = process;
            ConnectionType = connection.ConnectionType;
            ConnectionSubType = connection.ConnectionSubType;
        }

        public Guid ID { get; } = Guid.NewGuid();

        public string IDString => ID.ToString();

        public Connection Connection { get; }

        public ConnectionType ConnectionType { get; }

        public string ConnectionSubType { get; }

        /// <summary>
        /// The data source the entry was opened from.
        /// </summary>
        public string DataSourceIDString { get; set; }

        public Process Process { get; }

        public virtual bool IsOpenedEmbedded => false;

        /// <summary>
        /// True when the result logs its own close (with a comment); none does here.
        /// </summary>
        public bool HasCloseComment => false;

        public bool HasSessionRecording => false;

        public bool IsClosed
        {
            get
            {
                try
                {
                    return Process == null || Process.HasExited;
                }
                catch (InvalidOperationException)
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// How long the session has been (or was) open.
        /// </summary>
        public TimeSpan ActiveTime => (IsClosed && Process != null ? SafeExitTime() : DateTime.Now) - startTime;

        /// <summary>
        /// The client program's exit code; null while it runs.
        /// </summary>
        public int? ProcessExitCode
        {
            get
            {
                try
                {
                    return Process != null && IsClosed ? Process.ExitCode : (int?)null;
                }
                catch (InvalidOperationException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Ends the session's client program.
        /// </summary>
        public void Close()
        {
            OpenedConnectionManager.CloseProcess(Process, Connection);
        }

        /// <summary>
        /// Raises the session's window (found by its process ID with xdotool).
        /// </summary>
        public void Focus()
        {
            if (IsClosed)
            {
                return;
            }

            try
            {
                using (Process.Start(new ProcessStartInfo("xdotool", "search --pid " + Process.Id + " windowactivate") { UseShellExecute = false }))
                {
                }
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                LogManager.LogSilentError(ex, true);
            }
        }

        private DateTime SafeExitTime()
        {
            try
            {
                return Process.ExitTime;
            }
            catch (InvalidOperationException)
            {
                return DateTime.Now;
            }
        }
    }
}
