using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Kernel;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Playlists of the current data source, kept in PlayLists.xml in its folder.
    /// </summary>
    public static partial class PlayListManager
    {
        private static string FileName => Path.Combine(FileManager.CurrentDataSourceDirectory ?? FileManager.ApplicationHomeDirectory, "PlayLists.xml");

        public static ConnectionPlayList[] GetPlayLists()
        {
            if (!File.Exists(FileName))
            {
                return new ConnectionPlayList[0];
            }

            return SerializationManager.LoadObjectFromString<ConnectionPlayList[]>(File.ReadAllText(FileName)) ?? new ConnectionPlayList[0];
        }

        /// <summary>
        /// False when a playlist of that name exists and overwrite is off.
        /// </summary>
        public static bool SavePlayList(ConnectionPlayList playList, bool overwrite)
        {
            var playLists = GetPlayLists().ToList();
            var existing = playLists.FindIndex(p => string.Equals(p.Name, playList.Name, StringComparison.OrdinalIgnoreCase));
            if (existing >= 0)
            {
                if (!overwrite)
                {
                    return false;
                }

                playLists[existing] = playList;
            }
            else
            {
                playLists.Add(playList);
            }

            Write(playLists.ToArray());
            return true;
        }

        public static void DeletePlayList(string name)
        {
            Write(GetPlayLists().Where(p => !string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)).ToArray());
        }

        /// <summary>
        /// Asks for a new name; null when cancelled.
        /// </summary>
        public static ConnectionPlayList EditPlayList(ConnectionPlayList playList)
        {
            var name = UIService.ShowTextFieldDialog("Playlist", playList.Name, "Name");
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            DeletePlayList(playList.Name);
            playList.Name = name;
            SavePlayList(playList, true);
            return playList;
        }

        /// <summary>
        /// The playlist's entries still in the current data source, in playlist order.
        /// </summary>
        public static Connection[] GetConnections(ConnectionPlayList playList)
        {
            return playList.ConnectionIDs.Select(id => EngineCurrencyManager.DataSourceEngine.FindConnection(id)).Where(c => c != null).ToArray();
        }

        private static void Write(ConnectionPlayList[] playLists)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            File.WriteAllText(FileName, SerializationManager.SaveObjectToString(playLists));
        }
    }
}
