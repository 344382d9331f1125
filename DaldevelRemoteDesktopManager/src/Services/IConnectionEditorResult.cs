namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// What the entry editor hands back.
    /// </summary>
    public interface IConnectionEditorResult
    {
        bool Edited { get; set; }
    }
}
