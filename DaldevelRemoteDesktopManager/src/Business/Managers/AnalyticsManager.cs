namespace Daldevel.RemoteDesktopManager.Business.Managers
{
    /// <summary>
    /// Usage telemetry. This program sends none, so the events are dropped.
    /// </summary>
    public static class AnalyticsManager
    {
        public static void AddOpenedConnectionEvent(Connection connection)
        {
        }
    }
}
