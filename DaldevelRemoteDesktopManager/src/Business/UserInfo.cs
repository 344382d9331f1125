namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The user logged on a data source with user security, with the licence serial assigned to
    /// that user (if any).
    /// </summary>
    public partial class UserInfo
    {
        public string Name { get; set; }

        public string Serial { get; set; }
    }
}
