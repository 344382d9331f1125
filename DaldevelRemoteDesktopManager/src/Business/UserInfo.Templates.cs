namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The user's ID and administrator flag on the data source.
    /// </summary>
    public partial class UserInfo
    {
        public string ID { get; set; }

        public bool IsAdministrator { get; set; }
    }
}
