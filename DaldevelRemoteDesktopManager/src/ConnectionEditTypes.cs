namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// What the entry editor is editing.
    /// </summary>
    public enum ConnectionEditMode
    {
        /// <summary>
        /// An entry of the data source (the default).
        /// </summary>
        Entry,
        Template,
    }

    /// <summary>
    /// How the entry editor was opened.
    /// </summary>
    public enum ConnectionEditMethod
    {
    }
}
