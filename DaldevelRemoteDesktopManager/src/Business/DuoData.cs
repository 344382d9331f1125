namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The Duo account a user signs in with.
    /// </summary>
    public class DuoData
    {
        public DuoData(string accountName)
        {
            AccountName = accountName;
        }

        public string AccountName { get; set; }
    }
}
