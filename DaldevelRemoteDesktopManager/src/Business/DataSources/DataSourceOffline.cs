using System.Xml.Serialization;

namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// Offline settings of a data source: whether a local copy of the entries is kept for working
    /// without the server.
    /// </summary>
    public class DataSourceOffline
    {
        [XmlAttribute]
        public bool AllowOffline { get; set; }

        /// <summary>
        /// The local copy is dropped each time the data source is opened.
        /// </summary>
        [XmlAttribute]
        public bool ClearOfflineOnLoad { get; set; }
    }
}
