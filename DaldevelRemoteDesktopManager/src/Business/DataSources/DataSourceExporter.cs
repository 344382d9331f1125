using System.Xml.Serialization;

namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// A data-source definition file: the definitions of one or more data sources.
    /// </summary>
    public class DataSourceExporter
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
        public List<BaseConnectionDataSource> DataSourceList { get; set; } = new List<BaseConnectionDataSource>();

        [XmlIgnore]
        public BaseConnectionDataSource[] DataSources => DataSourceList.ToArray();
    }
}
