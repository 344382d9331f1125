namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The credentials an AuthAnvil resolution gave, and whether it succeeded.
    /// </summary>
    public interface IResolvedAuthAnvilResult
    {
        string Domain { get; }
        string Password { get; }
        bool Result { get; }
        string UserName { get; }
    }
}
