namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Where a session tool is offered in the user interface.
    /// </summary>
    public enum MacroScriptToolVisibility
    {
        ToolBox,
    }
}
