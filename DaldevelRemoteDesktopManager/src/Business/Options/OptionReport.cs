namespace Daldevel.RemoteDesktopManager.Business.Options
{
    /// <summary>
    /// A saved report of the reports list.
    /// </summary>
    public class OptionReport
    {
    }
}
