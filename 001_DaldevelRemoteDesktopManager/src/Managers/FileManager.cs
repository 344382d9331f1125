using System.Reflection;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The program's files and folders.
    /// </summary>
    public static class FileManager
    {
        /// <summary>
        /// The running program's file.
        /// </summary>
        public static string ExecutablePath => Assembly.GetEntryAssembly()?.Location ?? string.Empty;

        /// <summary>
        /// The program's own temporary folder, made on first use.
        /// </summary>
        public static string TempDirectory
        {
            get
            {
                var folder = Path.Combine(Path.GetTempPath(), "DaldevelRemoteDesktopManager-" + Environment.UserName);
                Directory.CreateDirectory(folder);
                return folder;
            }
        }
    }
}
