using System.Reflection;

namespace Daldevel.Utils
{
    /// <summary>
    /// Copies the values of one object onto another.
    /// </summary>
    public static class MapObjectUtils
    {
        /// <summary>
        /// Copies every public readable property of source onto the writable property of the same
        /// name and type of destination.
        /// </summary>
        public static void Map(object source, object destination)
        {
            if (source == null || destination == null)
            {
                return;
            }

            foreach (PropertyInfo property in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }

                PropertyInfo target = destination.GetType().GetProperty(property.Name, BindingFlags.Public | BindingFlags.Instance);
                if (target == null || !target.CanWrite || target.GetSetMethod() == null || !target.PropertyType.IsAssignableFrom(property.PropertyType))
                {
                    continue;
                }

                target.SetValue(destination, property.GetValue(source, null), null);
            }
        }
    }
}
