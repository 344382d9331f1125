namespace Services.Helpers
{
    /// <summary>
    /// Finds programs on the PATH.
    /// </summary>
    public static class TerminalHelper
    {
        /// <summary>
        /// Every executable file named command in the PATH's folders, in PATH order.
        /// </summary>
        public static string[] GetCommandPaths(string command)
        {
            var path = Environment.GetEnvironmentVariable("PATH") ?? string.Empty;
            return path.Split(new[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries)
                .Select(folder => Path.Combine(folder, command))
                .Where(File.Exists)
                .Distinct()
                .ToArray();
        }
    }
}
