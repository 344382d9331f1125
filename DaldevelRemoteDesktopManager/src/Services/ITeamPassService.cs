namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// TeamPass: an item's login and password, read from the server with an API key.
    /// </summary>
    public interface ITeamPassService : IService
    {
        string[,] GetItem(string host, string apikey, string id);
    }
}
