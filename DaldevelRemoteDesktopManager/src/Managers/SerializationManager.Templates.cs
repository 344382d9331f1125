using System.Xml.Serialization;
using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Reading objects of a type known only at run time.
    /// </summary>
    public static partial class SerializationManager
    {
        /// <summary>
        /// Null for empty or unreadable text. Entries (Connection[]) may also be read from an
        /// export document (RDMExport), as the entry files are written.
        /// </summary>
        public static object LoadObjectFromString(string data, Type type)
        {
            if (string.IsNullOrEmpty(data))
            {
                return null;
            }

            object value = Deserialize(data, type);
            if (value == null && type == typeof(Connection[]))
            {
                value = (Deserialize(data, typeof(RDMExport)) as RDMExport)?.Connections;
            }

            return value;
        }

        private static object Deserialize(string data, Type type)
        {
            try
            {
                using (StringReader reader = new StringReader(data))
                {
                    return new XmlSerializer(type).Deserialize(reader);
                }
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        public static object LoadObjectFromFile(string fileName, Type type)
        {
            return LoadObjectFromString(File.ReadAllText(fileName), type);
        }
    }
}
