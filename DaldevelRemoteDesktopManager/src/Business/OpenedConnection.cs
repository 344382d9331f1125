namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// An entry that is open at the moment.
    /// </summary>
    public class OpenedConnection
    {
        public Guid ConnectionID { get; set; }
    }
}
