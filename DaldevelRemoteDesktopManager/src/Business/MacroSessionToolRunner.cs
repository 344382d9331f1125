using Daldevel.RemoteDesktopManager.Kernel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Runs a macro session tool: types its script into the target session's window, as the
    /// after-connection typing macro does (ActionService.ExecuteTypingMacro).
    /// </summary>
    public class MacroSessionToolRunner : BaseSessionToolRunner
    {
        public override ToolExecuteResult Execute(Connection sessionTool, Connection currentConnection)
        {
            ActionService.ExecuteTypingMacro(sessionTool, ExecuteMacroScriptMode.Typing, currentConnection);
            return new ToolExecuteResult { Success = true };
        }
    }
}
