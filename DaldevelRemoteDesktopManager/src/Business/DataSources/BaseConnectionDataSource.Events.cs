namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// Whether entries' sensitive fields must be fetched before use.
    /// </summary>
    public abstract partial class BaseConnectionDataSource
    {
        /// <summary>
        /// True for data sources that keep passwords and sensitive fields apart from the entry
        /// (resolved on demand); the local kinds keep them in the entry.
        /// </summary>
        public virtual bool MustResolveSensitiveProperties => false;
    }
}
