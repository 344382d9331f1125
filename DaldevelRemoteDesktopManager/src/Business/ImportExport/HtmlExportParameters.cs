using System.Security;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Settings of an HTML report.
    /// </summary>
    public class HtmlExportParameters
    {
        /// <summary>
        /// Hidden values are encrypted with it; the page then carries the decryption script.
        /// </summary>
        public SecureString Password { get; set; }

        public bool AllowUnencryptedPassword { get; set; }

        public bool IncludeConnectionPassword { get; set; }

        public bool EmbedAsset { get; set; }

        public bool IsIncludeCreationMetadata { get; set; }

        public bool ShowState { get; set; }

        public HtmlExportMode Mode { get; set; }
    }

    /// <summary>
    /// Who the HTML report is for.
    /// </summary>
    public enum HtmlExportMode
    {
        ExportedForInterfaceRemotely = 1,
    }
}
