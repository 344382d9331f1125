/*
 * Returns from a connection editor one flag, Edited, which defaults to false.
 */
namespace Daldevel.RemoteDesktopManager.Services
{
    public class ConnectionEditorResult : IConnectionEditorResult
    {
        public bool Edited { get; set; }
    }
}
