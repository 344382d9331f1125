namespace Daldevel.RemoteDesktopManager.Business.Options
{
    /// <summary>
    /// Settings of the embedded terminal.
    /// </summary>
    public class TerminalOption
    {
    }
}
