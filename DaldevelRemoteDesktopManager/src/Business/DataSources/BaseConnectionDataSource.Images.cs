using System.Xml.Serialization;

namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// What a data source allows for entry icons, and the saving of several entries at once.
    /// </summary>
    public abstract partial class BaseConnectionDataSource
    {
        /// <summary>
        /// Whether entries may have their own icons; Empty defers to AllowCustomImageDefaultValue.
        /// </summary>
        public DefaultBoolean AllowCustomImage { get; set; }

        [XmlIgnore]
        public virtual bool AllowCustomImageDefaultValue => true;

        [XmlIgnore]
        public virtual bool IsCustomImageSupported => true;

        /// <summary>
        /// True for a data source that has a global vault beside its own entries.
        /// </summary>
        [XmlIgnore]
        public virtual bool IsGlobalVaultSupported => false;

        public virtual void SaveConnections(Connection[] connections)
        {
            foreach (var connection in connections)
            {
                SaveConnection(connection);
            }
        }
    }
}
