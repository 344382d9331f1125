namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A former password of an entry, as the data source keeps it.
    /// </summary>
    public class PasswordHistory
    {
        public DateTime ModifiedDate { get; set; }

        public string ModifiedUserName { get; set; }

        public string Password { get; set; }
    }
}
