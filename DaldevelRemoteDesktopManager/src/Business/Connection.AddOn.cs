namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The add-on settings of an add-on entry (ConnectionType.AddOn, sub-type = the add-on's ID).
    /// </summary>
    public partial class Connection
    {
        public AddOnConnection AddOn { get; set; } = new AddOnConnection();
    }
}
