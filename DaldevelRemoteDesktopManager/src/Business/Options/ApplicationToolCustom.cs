namespace Daldevel.RemoteDesktopManager.Business.Options
{
    /// <summary>
    /// A custom external tool.
    /// </summary>
    public class ApplicationToolCustom
    {
    }
}
