namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Runs a session tool against the current entry.
    /// </summary>
    public abstract class BaseSessionToolRunner
    {
        public abstract ToolExecuteResult Execute(Connection sessionTool, Connection currentConnection);
    }
}
