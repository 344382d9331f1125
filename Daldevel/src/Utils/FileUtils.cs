namespace Daldevel.Utils
{
    /// <summary>
    /// File-system helpers.
    /// </summary>
    public static partial class FileUtils
    {
        /// <summary>
        /// Deletes what the folder holds (with its sub-folders when recursive), skipping the files
        /// with an excluded extension or name and the kept paths; the folder itself goes too when
        /// deleteFolder is set. With ignoreErrors, a file that can't be deleted is left.
        /// </summary>
        public static void DeleteDirectory(string path, bool recursive, bool ignoreErrors, bool includeReadOnly, bool deleteFolder, string[] excludedExtensions, string[] excludedFileNames, params string[] keptPaths)
        {
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
            {
                return;
            }

            var kept = keptPaths.Select(p => Path.GetFullPath(p).TrimEnd(Path.DirectorySeparatorChar)).ToArray();
            if (kept.Contains(Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar)))
            {
                return;
            }

            Run(ignoreErrors, () =>
            {
                foreach (var file in Directory.GetFiles(path))
                {
                    if (excludedExtensions.Contains(Path.GetExtension(file), StringComparer.OrdinalIgnoreCase)
                        || excludedFileNames.Contains(Path.GetFileName(file), StringComparer.OrdinalIgnoreCase)
                        || kept.Contains(Path.GetFullPath(file)))
                    {
                        continue;
                    }

                    var attributes = File.GetAttributes(file);
                    if ((attributes & FileAttributes.ReadOnly) != 0)
                    {
                        if (!includeReadOnly)
                        {
                            continue;
                        }

                        File.SetAttributes(file, attributes & ~FileAttributes.ReadOnly);
                    }

                    Run(ignoreErrors, () => File.Delete(file));
                }

                if (recursive)
                {
                    foreach (var folder in Directory.GetDirectories(path))
                    {
                        DeleteDirectory(folder, true, ignoreErrors, includeReadOnly, true, excludedExtensions, excludedFileNames, keptPaths);
                    }
                }

                if (deleteFolder && !Directory.EnumerateFileSystemEntries(path).Any())
                {
                    Directory.Delete(path);
                }
            });
        }

        private static void Run(bool ignoreErrors, System.Action action)
        {
            try
            {
                action();
            }
            catch (Exception) when (ignoreErrors)
            {
            }
        }

        /// <summary>
        /// The two parts joined as a path.
        /// </summary>
        public static string Combine(string path1, string path2)
        {
            return Path.Combine(path1, path2);
        }
    }
}
