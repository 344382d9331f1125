namespace Daldevel.RemoteDesktopManager.Business.Options
{
    /// <summary>
    /// A user information template.
    /// </summary>
    public class UserInfoTemplate
    {
    }
}
