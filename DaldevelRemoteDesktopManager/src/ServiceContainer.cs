namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// A plain registry of service instances by interface; the program fills it at start.
    /// </summary>
    public static class ServiceContainer
    {
        private static readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public static void Register<T>(T service) where T : class
        {
            lock (services)
            {
                services[typeof(T)] = service;
            }
        }

        /// <summary>
        /// Null when nothing is registered under T.
        /// </summary>
        public static T Resolve<T>() where T : class
        {
            lock (services)
            {
                return services.TryGetValue(typeof(T), out var service) ? (T)service : null;
            }
        }
    }
}
