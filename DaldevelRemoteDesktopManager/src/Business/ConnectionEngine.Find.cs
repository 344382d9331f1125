namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Look-up of an entry by its GUID.
    /// </summary>
    public partial class ConnectionEngine
    {
        public Connection FindConnection(Guid id)
        {
            return Find(id);
        }
    }
}
