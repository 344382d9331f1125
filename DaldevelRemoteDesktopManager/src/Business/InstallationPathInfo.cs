namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// An external program to look for: its name and the file names and default paths it may have.
    /// </summary>
    public class InstallationPathInfo
    {
        public string Name { get; set; }

        public string[] FileNames { get; set; }

        public string[] DefaultPaths { get; set; }
    }
}
