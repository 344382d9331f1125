namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The family a session add-on belongs to.
    /// </summary>
    public enum ConnectionCategory
    {
        Remote,
    }
}
