namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// A saved filter of the activity log view.
    /// </summary>
    public class LogFilter
    {
    }
}
