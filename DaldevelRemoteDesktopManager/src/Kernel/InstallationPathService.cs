using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// Static access to where external applications are installed, for the add-ons.
    /// </summary>
    public static class InstallationPathService
    {
        /// <summary>
        /// The application's folder: its custom installation path in the options, else the folder
        /// of its program found on PATH; empty when neither exists.
        /// </summary>
        public static string GetFullPathForApplication(string name)
        {
            var custom = OptionManager.Options?.CustomInstallationPaths.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase) && Directory.Exists(c.Path));
            if (custom != null)
            {
                return custom.Path;
            }
            return InstallationPathManager.GetPath(name, false, false, false) ?? string.Empty;
        }
    }
}
