namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// Filter of the to-do view.
    /// </summary>
    public class TodoFilterOption
    {
    }
}
