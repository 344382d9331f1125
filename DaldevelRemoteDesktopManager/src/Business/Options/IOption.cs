namespace Daldevel.RemoteDesktopManager.Business.Options
{
    /// <summary>
    /// The program's options, as handed out by the option service.
    /// </summary>
    public interface IOption
    {
    }
}
