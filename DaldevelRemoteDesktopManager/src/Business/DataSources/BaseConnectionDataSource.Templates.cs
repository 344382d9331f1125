using System.Xml.Serialization;

namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// Template support and save batches of a data source.
    /// </summary>
    public abstract partial class BaseConnectionDataSource
    {
        /// <summary>
        /// Templates can be given permissions where the data source has user security.
        /// </summary>
        public virtual bool SupportTemplatePermissions => IsSecuritySupported;

        /// <summary>
        /// The data source keeps shared templates with its entries.
        /// </summary>
        public virtual bool IsSharedTemplateSupported => true;

        /// <summary>
        /// Depth of the open save batches (BeginBatch/EndBatch pairs); 0 outside any batch.
        /// </summary>
        [XmlIgnore]
        public int BatchLevel { get; private set; }

        public void BeginBatch()
        {
            BatchLevel++;
        }

        public void EndBatch()
        {
            if (BatchLevel > 0)
            {
                BatchLevel--;
            }
        }
    }
}
