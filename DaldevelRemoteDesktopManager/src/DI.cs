namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// Short name for resolving a service from the ServiceContainer.
    /// </summary>
    public static class DI
    {
        public static T Resolve<T>() where T : class
        {
            return ServiceContainer.Resolve<T>();
        }
    }
}
