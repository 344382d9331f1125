namespace Daldevel.Utils
{
    /// <summary>
    /// Reading files and joining folder paths.
    /// </summary>
    public static partial class FileUtils
    {
        /// <summary>
        /// The file exists and is not empty.
        /// </summary>
        public static bool FileIsValid(string fileName)
        {
            return !string.IsNullOrEmpty(fileName) && File.Exists(fileName) && new FileInfo(fileName).Length > 0;
        }

        public static string ReadAllText(string fileName)
        {
            return File.ReadAllText(fileName);
        }

        /// <summary>
        /// Joins two paths with the separator, skipping an empty part: ("A", "B", "\\") is "A\B".
        /// </summary>
        public static string Combine(string path1, string path2, string separator)
        {
            if (string.IsNullOrEmpty(path1))
            {
                return path2 ?? string.Empty;
            }

            if (string.IsNullOrEmpty(path2))
            {
                return path1;
            }

            return path1.TrimEnd(separator.ToCharArray()) + separator + path2.TrimStart(separator.ToCharArray());
        }
    }
}
