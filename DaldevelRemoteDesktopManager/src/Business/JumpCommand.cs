namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// How a session is opened through another open session (its jump host).
    /// </summary>
    public class JumpCommand
    {
        public Connection ParentConnection { get; set; }
    }
}
