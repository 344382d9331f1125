namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// One third-party component on the credits screen. LicenseFileName names the licence text
    /// shipped inside the program, or is a web address.
    /// </summary>
    public class OpenSourceLicense
    {
        private const string RESOURCE_PREFIX = "Daldevel.RemoteDesktopManager.Resources.Licenses.";

        public string Name { get; set; }

        public string Version { get; set; }

        public string LicenseName { get; set; }

        public string Website { get; set; }

        public string SourceLink { get; set; }

        public string DownloadLink { get; set; }

        public string LicenseFileName { get; set; }

        public string Usages { get; set; }

        /// <summary>
        /// The shipped licence text named by LicenseFileName; null when the entry names none or a
        /// web address.
        /// </summary>
        public string GetLicenseText()
        {
            if (string.IsNullOrEmpty(LicenseFileName))
            {
                return null;
            }

            using (Stream stream = typeof(OpenSourceLicense).Assembly.GetManifestResourceStream(RESOURCE_PREFIX + LicenseFileName))
            {
                if (stream == null)
                {
                    return null;
                }

                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
