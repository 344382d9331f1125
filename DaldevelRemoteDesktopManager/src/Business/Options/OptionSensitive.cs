using System.Linq;
using System.Xml.Serialization;
using Daldevel.RemoteDesktopManager.Business.DataSources;

namespace Daldevel.RemoteDesktopManager.Business.Options
{
    /// <summary>
    /// The sensitive part of the options, kept in its own file beside the options: the configured
    /// data sources.
    /// </summary>
    public partial class OptionSensitive
    {
        [XmlArrayItem(typeof(DaldevelOnlineDriveConnectionDataSource))]
        [XmlArrayItem(typeof(DropBoxConnectionDataSource))]
        [XmlArrayItem(typeof(FtpConnectionDataSource))]
        [XmlArrayItem(typeof(GoogleDriveConnectionDataSource))]
        [XmlArrayItem(typeof(MariaDBConnectionDataSource))]
        [XmlArrayItem(typeof(MySQLConnectionDataSource))]
        [XmlArrayItem(typeof(RDMOConnectionDataSource))]
        [XmlArrayItem(typeof(RDMSConnectionDataSource))]
        [XmlArrayItem(typeof(S3ConnectionDataSource))]
        [XmlArrayItem(typeof(SFTPConnectionDataSource))]
        [XmlArrayItem(typeof(SQLServerConnectionDataSource))]
        [XmlArrayItem(typeof(SQLiteConnectionDataSource))]
        [XmlArrayItem(typeof(WebConnectionDataSource))]
        [XmlArrayItem(typeof(WebDavConnectionDataSource))]
        [XmlArrayItem(typeof(XmlConnectionDataSource))]
        public BaseConnectionDataSource[] DataSources { get; set; } = new BaseConnectionDataSource[0];

        [XmlIgnore]
        public BaseConnectionDataSource FirstDataSource => DataSources?.FirstOrDefault();

        [XmlIgnore]
        public bool HasDataSources => DataSources != null && DataSources.Length > 0;
    }
}
