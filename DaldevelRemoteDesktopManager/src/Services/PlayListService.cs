/*
 * Play-list storage operations, forwarded to the static PlayListManager. The parameterless
 * constructor does no setup, so instances are interchangeable and all share the manager's state.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class PlayListService : IPlayListService
    {
        public PlayListService()
        {
        }

        public string ServiceName => nameof(PlayListService);

        public void DeletePlayList(string name)
        {
            PlayListManager.DeletePlayList(name);
        }

        public ConnectionPlayList EditPlayList(ConnectionPlayList playList)
        {
            return PlayListManager.EditPlayList(playList);
        }

        public ConnectionPlayList[] GetPlayLists()
        {
           return PlayListManager.GetPlayLists();
        }

        /// <summary>
        /// overwrite defaults to true, so callers that omit it pass true to the manager.
        /// </summary>
        public bool SavePlayList(ConnectionPlayList playList, bool overwrite = true)
        {
            return PlayListManager.SavePlayList(playList, overwrite);
        }
    }
}
