namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The choices of the export dialog for a vault export.
    /// </summary>
    public interface IExportModeResult
    {
        bool IncludeCredentials { get; }

        bool IncludeAttachments { get; }

        bool IncludeDocumentation { get; }

        bool IncludeFavorite { get; }

        bool RemoveAllFolders { get; }

        string MasterKey { get; }

        RDMExportVersion ExportFileVersion { get; }
    }
}
