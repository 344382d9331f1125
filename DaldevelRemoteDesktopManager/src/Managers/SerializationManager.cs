using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Turns objects into XML text and back with XmlSerializer.
    /// </summary>
    public static partial class SerializationManager
    {
        public static string SaveObjectToString(object value)
        {
            if (value == null)
            {
                return null;
            }
            XmlSerializer serializer = new XmlSerializer(value.GetType());
            StringBuilder builder = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(builder, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true }))
            {
                serializer.Serialize(writer, value);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Null for empty or unreadable text.
        /// </summary>
        public static T LoadObjectFromString<T>(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return default(T);
            }
            try
            {
                using (StringReader reader = new StringReader(data))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
                }
            }
            catch (InvalidOperationException)
            {
                return default(T);
            }
        }
    }
}
