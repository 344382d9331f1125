using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Properties
{
    /// <summary>
    /// Static access to the program's files for the add-ons (Kernel's place, but Program.cs
    /// imports Kernel and Services together, where Services.FileService exists).
    /// </summary>
    public static class FileService
    {
        public static string TempDirectory => FileManager.TempDirectory;
    }
}
