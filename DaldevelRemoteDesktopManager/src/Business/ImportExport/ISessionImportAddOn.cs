namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// An add-on that imports sessions from another program.
    /// </summary>
    public interface ISessionImportAddOn
    {
        Guid AddOnID { get; }
    }
}
