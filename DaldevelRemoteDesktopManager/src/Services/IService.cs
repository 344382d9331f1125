namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// A service registered in the ServiceContainer, known by its name.
    /// </summary>
    public interface IService
    {
        string ServiceName { get; }
    }
}
