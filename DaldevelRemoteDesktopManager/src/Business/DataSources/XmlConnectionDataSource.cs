using System.Xml;
using System.Xml.Serialization;

namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// A data source kept in a local XML file: the entries and the data source's settings. Each
    /// change rewrites the file.
    /// </summary>
    public class XmlConnectionDataSource : BaseConnectionDataSource
    {
        private readonly object fileLock = new object();

        public override DataSourceType DataSourceType => DataSourceType.Xml;

        /// <summary>
        /// The path of the XML file.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Opens the file; a missing file is created empty, with its folder.
        /// </summary>
        public override void Logon()
        {
            if (string.IsNullOrEmpty(FileName))
            {
                throw new InvalidOperationException(string.Format("The data source \"{0}\" has no file name.", Name));
            }

            lock (fileLock)
            {
                if (!File.Exists(FileName))
                {
                    Write(new XmlDataSourceFile());
                }
                else
                {
                    Read();
                }
            }

            IsLogged = true;
        }

        public override Connection[] LoadConnections()
        {
            lock (fileLock)
            {
                return Read().Connections.ToArray();
            }
        }

        public override void SaveConnection(Connection connection)
        {
            lock (fileLock)
            {
                XmlDataSourceFile content = Read();
                int index = content.Connections.FindIndex(c => c.ID == connection.ID);
                if (index >= 0)
                {
                    content.Connections[index] = connection;
                }
                else
                {
                    content.Connections.Add(connection);
                }

                Write(content);
            }
        }

        public override void DeleteConnection(Connection connection)
        {
            lock (fileLock)
            {
                XmlDataSourceFile content = Read();
                content.Connections.RemoveAll(c => c.ID == connection.ID);
                Write(content);
            }
        }

        public override DataSourceSettings LoadDataSourceSettings()
        {
            lock (fileLock)
            {
                return Read().DataSourceSettings;
            }
        }

        public override void SaveDataSourceSettings(DataSourceSettings settings)
        {
            lock (fileLock)
            {
                XmlDataSourceFile content = Read();
                content.DataSourceSettings = settings;
                Write(content);
            }
        }

        private XmlDataSourceFile Read()
        {
            using (var stream = File.OpenRead(FileName))
            {
                return (XmlDataSourceFile)new XmlSerializer(typeof(XmlDataSourceFile)).Deserialize(stream);
            }
        }

        /// <summary>
        /// Writes to a temporary file first, so a failed write leaves the old file whole.
        /// </summary>
        private void Write(XmlDataSourceFile content)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(FileName));
            Directory.CreateDirectory(folder);

            string temp = FileName + ".tmp";
            using (var writer = XmlWriter.Create(temp, new XmlWriterSettings { Indent = true }))
            {
                new XmlSerializer(typeof(XmlDataSourceFile)).Serialize(writer, content);
            }

            if (File.Exists(FileName))
            {
                File.Delete(FileName);
            }

            File.Move(temp, FileName);
        }
    }

    /// <summary>
    /// The content of an XML data source file.
    /// </summary>
    [XmlRoot("DataSource")]
    public class XmlDataSourceFile
    {
        public DataSourceSettings DataSourceSettings { get; set; }

        [XmlArrayItem("Connection")]
        public List<Connection> Connections { get; set; } = new List<Connection>();
    }
}
