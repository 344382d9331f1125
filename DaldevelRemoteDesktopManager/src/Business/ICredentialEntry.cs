namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// An entry of the system's credential store.
    /// </summary>
    public interface ICredentialEntry
    {
        string TargetName { get; }
        string UserName { get; }
    }
}
