using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Saved playlists: named sets of entries opened together.
    /// </summary>
    public interface IPlayListService : IService
    {
        void DeletePlayList(string name);

        ConnectionPlayList EditPlayList(ConnectionPlayList playList);

        ConnectionPlayList[] GetPlayLists();

        bool SavePlayList(ConnectionPlayList playList, bool overwrite = true);
    }
}
