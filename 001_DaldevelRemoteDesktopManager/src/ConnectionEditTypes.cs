namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// What the entry editor is editing.
    /// </summary>
    public enum ConnectionEditMode
    {
        Template,
    }

    /// <summary>
    /// How the entry editor was opened.
    /// </summary>
    public enum ConnectionEditMethod
    {
    }
}
