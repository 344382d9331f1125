using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Properties;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Finds external programs: first the options' executable overrides (a program file), then
    /// their custom installation paths (a folder holding the program), then the folders of PATH.
    /// </summary>
    public static class InstallationPathManager
    {
        /// <summary>
        /// True when the program is found; with prompt the user may select it when it is not.
        /// </summary>
        public static bool EnsureConfigured(string name, bool prompt = true)
        {
            return !string.IsNullOrEmpty(GetPath(name, true, false, prompt));
        }

        /// <summary>
        /// The program file (fullPath) or its folder. When it is not found: with select the user
        /// picks the file, which is kept as an override in the options; else with withDefault
        /// the bare name, for the system to resolve, and null without.
        /// </summary>
        public static string GetPath(string name, bool fullPath, bool withDefault, bool select)
        {
            var path = Find(name, new[] { name, name.ToLowerInvariant() }).FirstOrDefault();
            if (path == null && select)
            {
                path = UIService.ShowOpenFileDialog(string.Format(MsgResources.TheApplicationXCannotBeFoundSelectIt, name));
                if (!string.IsNullOrEmpty(path))
                {
                    OptionManager.Options.ExecutableOverrides.Add(new CustomInstallationPath { Name = name, Path = path });
                    OptionManager.SaveOptions(false);
                }
            }

            if (string.IsNullOrEmpty(path))
            {
                return withDefault ? name : null;
            }

            return fullPath ? path : Path.GetDirectoryName(path);
        }

        /// <summary>
        /// Every place the program is found, in search order, then its default paths that exist;
        /// when none is found, withDefault gives all its default paths.
        /// </summary>
        public static string[] GetPaths(InstallationPathInfo installationPathInfo, bool fullPath, bool withDefault)
        {
            var fileNames = installationPathInfo.FileNames != null && installationPathInfo.FileNames.Length > 0
                ? installationPathInfo.FileNames
                : new[] { installationPathInfo.Name };
            var defaults = installationPathInfo.DefaultPaths ?? new string[0];
            var paths = Find(installationPathInfo.Name, fileNames).Concat(defaults.Where(File.Exists)).Distinct().ToList();
            if (paths.Count == 0 && withDefault)
            {
                paths.AddRange(defaults);
            }

            return paths.Select(p => fullPath ? p : Path.GetDirectoryName(p)).Distinct().ToArray();
        }

        private static IEnumerable<string> Find(string name, string[] fileNames)
        {
            var options = OptionManager.Options;
            if (options != null)
            {
                foreach (var custom in options.ExecutableOverrides.Where(c => IsFor(c, name)))
                {
                    if (File.Exists(custom.Path))
                    {
                        yield return custom.Path;
                    }
                }

                foreach (var custom in options.CustomInstallationPaths.Where(c => IsFor(c, name)))
                {
                    foreach (var fileName in fileNames)
                    {
                        var file = Path.Combine(custom.Path, fileName);
                        if (File.Exists(file))
                        {
                            yield return file;
                        }
                    }
                }
            }

            var folders = (Environment.GetEnvironmentVariable("PATH") ?? string.Empty).Split(new[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var folder in folders)
            {
                foreach (var fileName in fileNames.Distinct())
                {
                    var file = Path.Combine(folder, fileName);
                    if (File.Exists(file))
                    {
                        yield return file;
                    }
                }
            }
        }

        private static bool IsFor(CustomInstallationPath custom, string name)
        {
            return custom != null && !string.IsNullOrEmpty(custom.Path) && string.Equals(custom.Name, name, StringComparison.OrdinalIgnoreCase);
        }
    }
}
