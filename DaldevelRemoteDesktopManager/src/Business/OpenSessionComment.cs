namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The comment a user gives when asked why an entry is used; it goes into the usage log.
    /// </summary>
    public class OpenSessionComment
    {
        public string Comment { get; set; }
    }
}
