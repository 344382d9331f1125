namespace Daldevel.RemoteDesktopManager.Business.ExternalToolServer.Sessions
{
    /// <summary>
    /// A place entries are edited or copied from (a view or list of entries).
    /// </summary>
    public interface IConnectionSource
    {
    }
}
