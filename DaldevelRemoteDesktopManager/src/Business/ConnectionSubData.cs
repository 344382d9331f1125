using System.Reflection;
using System.Xml.Serialization;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Keeps the parts of an entry that XML serialization leaves out (the [XmlIgnore] properties)
    /// so that they can be put back on a copy made through serialization.
    /// </summary>
    public class ConnectionSubData
    {
        private readonly List<KeyValuePair<PropertyInfo, object>> values = new List<KeyValuePair<PropertyInfo, object>>();

        public ConnectionSubData(Connection connection)
        {
            foreach (PropertyInfo property in typeof(Connection).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0 && property.IsDefined(typeof(XmlIgnoreAttribute), true))
                {
                    values.Add(new KeyValuePair<PropertyInfo, object>(property, property.GetValue(connection)));
                }
            }
        }

        public void Restore(Connection connection)
        {
            foreach (KeyValuePair<PropertyInfo, object> value in values)
            {
                value.Key.SetValue(connection, value.Value);
            }
        }
    }
}
