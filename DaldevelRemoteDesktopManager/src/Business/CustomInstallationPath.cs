namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The user's own path of an external program, kept in the options under the program's name.
    /// </summary>
    public class CustomInstallationPath
    {
        public string Name { get; set; }

        public string Path { get; set; }
    }
}
