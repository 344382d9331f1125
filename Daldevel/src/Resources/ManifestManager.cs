using System.Reflection;

namespace Daldevel.Resources
{
    /// <summary>
    /// Reads embedded (manifest) resources by name from the loaded assemblies.
    /// </summary>
    public static class ManifestManager
    {
        /// <summary>
        /// Null when no loaded assembly holds the resource.
        /// </summary>
        public static Stream GetStream(string resourceName)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic)
                {
                    continue;
                }

                Stream stream;
                try
                {
                    stream = assembly.GetManifestResourceStream(resourceName);
                }
                catch (NotSupportedException)
                {
                    continue;
                }

                if (stream != null)
                {
                    return stream;
                }
            }

            return null;
        }

        /// <summary>
        /// The resource as UTF-8 text; null when it is missing.
        /// </summary>
        public static string GetText(string resourceName)
        {
            using (var stream = GetStream(resourceName))
            {
                if (stream == null)
                {
                    return null;
                }

                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
