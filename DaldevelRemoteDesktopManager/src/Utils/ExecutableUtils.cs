namespace Daldevel.RemoteDesktopManager.Utils
{
    /// <summary>
    /// Finding programs the way the shell does.
    /// </summary>
    public static class ExecutableUtils
    {
        /// <summary>
        /// The program's file: the name itself when it is a path, else the first match in the
        /// folders of PATH; null when not found.
        /// </summary>
        public static string FindOnPath(string fileName)
        {
            if (fileName.Contains(Path.DirectorySeparatorChar))
            {
                return File.Exists(fileName) ? fileName : null;
            }
            return (Environment.GetEnvironmentVariable("PATH") ?? string.Empty)
                .Split(new[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries)
                .Select(folder => Path.Combine(folder, fileName))
                .FirstOrDefault(File.Exists);
        }
    }
}
