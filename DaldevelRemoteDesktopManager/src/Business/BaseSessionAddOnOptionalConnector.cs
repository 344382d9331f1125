namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Starts an external client for an add-on session entry.
    /// </summary>
    public abstract class BaseSessionAddOnOptionalConnector
    {
        public abstract ExternalConnectionAddOnResult ConnectExternal(string parameters, Connection session);

        public abstract ISessionEditorUserControl CreateEditor();
    }
}
