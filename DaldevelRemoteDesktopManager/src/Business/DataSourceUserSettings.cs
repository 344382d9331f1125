using System.Xml;
using System.Xml.Serialization;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A user's own settings kept in a data source, stored as XML.
    /// </summary>
    public class DataSourceUserSettings
    {
        /// <summary>
        /// The group shown expanded at start.
        /// </summary>
        public string StartupGroup { get; set; }

        /// <summary>
        /// True when the settings were changed while offline and still have to reach the server.
        /// </summary>
        public bool ModifiedOffline { get; set; }

        /// <summary>
        /// The XML text of these settings; offline marks them as changed while offline.
        /// </summary>
        public string ToXml(bool offline)
        {
            ModifiedOffline = offline;
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(DataSourceUserSettings)).Serialize(writer, this);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Settings read back from ToXml's text; empty text gives new settings.
        /// </summary>
        public static DataSourceUserSettings FromXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return new DataSourceUserSettings();
            }

            using (var reader = new StringReader(xml))
            {
                return (DataSourceUserSettings)new XmlSerializer(typeof(DataSourceUserSettings)).Deserialize(reader);
            }
        }
    }
}
