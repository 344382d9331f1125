namespace Daldevel.RemoteDesktopManager.Business.Options
{
    /// <summary>
    /// A session tool of the session tools list.
    /// </summary>
    public class OptionSessionTool
    {
    }
}
