namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// Brings a data source's stored schema up to the version this program writes.
    /// </summary>
    public abstract class DataSourceUpgrader
    {
        /// <summary>
        /// The schema version this program writes.
        /// </summary>
        public abstract int CurrentVersion { get; }

        /// <summary>
        /// The schema version found in the data source.
        /// </summary>
        public abstract int DatabaseVersion { get; }

        public bool IsUpgradeRequired => DatabaseVersion < CurrentVersion;

        public int UpgradeActionCount => Math.Max(0, CurrentVersion - DatabaseVersion);

        /// <summary>
        /// Runs the upgrade steps from DatabaseVersion to CurrentVersion; true when the data
        /// source is at CurrentVersion afterwards.
        /// </summary>
        public bool Upgrade(bool silent)
        {
            for (int version = DatabaseVersion; version < CurrentVersion; version++)
            {
                UpgradeFrom(version);
            }

            return !IsUpgradeRequired;
        }

        /// <summary>
        /// Moves the schema from this version to the next.
        /// </summary>
        protected abstract void UpgradeFrom(int version);
    }
}
