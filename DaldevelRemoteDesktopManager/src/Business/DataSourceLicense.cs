namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A licence stored in a data source: its serial and the signed token (JWT) the licence server
    /// gave for it.
    /// </summary>
    public class DataSourceLicense
    {
        public string Serial { get; set; }

        public string SerialJwt { get; set; }

        public DateTime ExpirationDate { get; set; }

        public bool IsExpired => ExpirationDate <= DateTime.Now;
    }
}
