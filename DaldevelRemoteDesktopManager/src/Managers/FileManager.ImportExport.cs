namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Remmina session files.
    /// </summary>
    public static partial class FileManager
    {
        public static bool IsRemminaConfigurationFile(string fileName) => HasExtension(fileName, ".remmina");
    }
}
