namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Where the default type templates are saved.
    /// </summary>
    public static partial class FileManager
    {
        /// <summary>
        /// "DefaultTemplates" in the user's configuration folder; made when missing.
        /// </summary>
        public static string DefaultTypeTemplateDirectory
        {
            get
            {
                string folder = Path.Combine(ApplicationHomeDirectory, "DefaultTemplates");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }
    }
}
