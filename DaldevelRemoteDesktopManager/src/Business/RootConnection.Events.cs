namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Root-entry setting for the risky events, used when the data source defers to it.
    /// </summary>
    public partial class RootConnection
    {
        public RiskyEvents RiskyEvents { get; set; }
    }
}
