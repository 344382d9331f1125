using System.Security.Cryptography;
using System.Text;

namespace Daldevel.RemoteDesktopManager.Data
{
    /// <summary>
    /// Keeps a copy of the private vault's content (text) in a file per cache ID, and remembers
    /// the hash of what each ID last gave, to tell whether it changed since.
    /// </summary>
    public class PrivateVaultContentCache
    {
        private readonly Dictionary<string, string> lastHashes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public PrivateVaultContentCache(string folder)
        {
            Folder = folder;
        }

        public string Folder { get; }

        /// <summary>
        /// The content kept under the ID; null when none is kept, or when nullIfNotChanged is set
        /// and the content is the same as the last read of that ID.
        /// </summary>
        public string Load(string cacheID, bool nullIfNotChanged)
        {
            string path = GetPath(cacheID);
            if (!File.Exists(path))
            {
                return null;
            }

            string content = File.ReadAllText(path);
            string hash = Hash(content);
            lock (lastHashes)
            {
                bool unchanged = lastHashes.TryGetValue(cacheID, out string last) && last == hash;
                lastHashes[cacheID] = hash;
                if (nullIfNotChanged && unchanged)
                {
                    return null;
                }
            }

            return content;
        }

        public void Save(string cacheID, string content)
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(GetPath(cacheID), content ?? string.Empty);
        }

        private string GetPath(string cacheID)
        {
            return Path.Combine(Folder, cacheID + ".cache");
        }

        private static string Hash(string content)
        {
            using (var sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(content)));
            }
        }
    }
}
