namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Serialization named for an .rdm export; it decides how the export is logged.
    /// </summary>
    public enum SerializationFormat
    {
        Json,
        RDYX,
        RDJX,
    }

    /// <summary>
    /// Shape of an .rdm export: unset writes the export document, V1 a bare entry array.
    /// </summary>
    public enum RDMExportVersion
    {
        V1 = 1,
    }
}
