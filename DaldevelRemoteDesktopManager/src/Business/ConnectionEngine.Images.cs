namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The vault's image store: entries of type SystemVaultImage, saved through the engine's data
    /// source like any entry. Images saved "cache only" are held in memory and not written.
    /// </summary>
    public partial class ConnectionEngine
    {
        private readonly List<Connection> cachedImages = new List<Connection>();

        /// <summary>
        /// The vault's images: those the data source holds, then those held in memory only.
        /// </summary>
        public Connection[] GlobalCustomImages
        {
            get
            {
                var stored = Connections.Where(c => c.ConnectionType == ConnectionType.SystemVaultImage).ToList();
                lock (cachedImages)
                {
                    stored.AddRange(cachedImages.Where(i => stored.All(s => s.ID != i.ID)));
                }

                return stored.ToArray();
            }
        }

        /// <summary>
        /// Writes the image entry to the data source; with cacheOnly it is only held in memory.
        /// </summary>
        public void SaveImage(Connection image, bool cacheOnly)
        {
            lock (cachedImages)
            {
                cachedImages.RemoveAll(i => i.ID == image.ID);
                if (cacheOnly)
                {
                    cachedImages.Add(image);
                }
            }

            if (!cacheOnly)
            {
                Save(image);
            }
        }

        public void SaveImages(Connection[] images)
        {
            foreach (var image in images)
            {
                SaveImage(image, false);
            }
        }

        public void DeleteImage(Connection image)
        {
            lock (cachedImages)
            {
                cachedImages.RemoveAll(i => i.ID == image.ID);
            }

            if (Find(image.ID) != null)
            {
                Delete(image);
            }
        }
    }
}
