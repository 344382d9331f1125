namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Whether a kind of entry is left out of the free edition.
    /// </summary>
    public abstract partial class BaseConnectionTypeDescriptor
    {
        /// <summary>
        /// No kind of entry here is reserved to the paid editions.
        /// </summary>
        public virtual bool IsExcludedFromFree => false;
    }
}
