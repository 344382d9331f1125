namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The settings editor a session add-on offers for its entries.
    /// </summary>
    public interface ISessionEditorUserControl
    {
    }
}
