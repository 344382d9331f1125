using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Static access to the program's files, for the add-ons.
    /// </summary>
    public static class FileService
    {
        public static string TempDirectory => FileManager.TempDirectory;
    }
}
