namespace Daldevel.RemoteDesktopManager.Business.Options
{
    /// <summary>
    /// The remembered approvals of entries' risky events.
    /// </summary>
    public partial class OptionExtension
    {
        public EventHash[] EventHash { get; set; } = new EventHash[0];
    }
}
