using System.IO;
using System.Xml.Serialization;

namespace Daldevel.Utils
{
    /// <summary>
    /// XML (de)serialisation of objects to and from strings.
    /// </summary>
    public static class SerializationUtils
    {
        /// <summary>
        /// The object read from the XML; for empty or unreadable XML a new object when
        /// createIfInvalid, else null.
        /// </summary>
        public static T LoadObjectFromString<T>(string data, bool createIfInvalid) where T : class, new()
        {
            if (!string.IsNullOrEmpty(data))
            {
                try
                {
                    using (var reader = new StringReader(data))
                    {
                        if (new XmlSerializer(typeof(T)).Deserialize(reader) is T result)
                        {
                            return result;
                        }
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
            return createIfInvalid ? new T() : null;
        }
    }
}
