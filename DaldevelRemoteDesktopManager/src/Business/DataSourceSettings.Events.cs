namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Data-source setting for the entries' risky events.
    /// </summary>
    public partial class DataSourceSettings
    {
        public RiskyEvents RiskyEvents { get; set; }
    }
}
