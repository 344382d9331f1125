namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Outcome of running a session tool: success, exit code and what it printed.
    /// </summary>
    public class ToolExecuteResult
    {
        public bool Success { get; set; }

        public int ExitCode { get; set; }

        public string Output { get; set; }
    }
}
