namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Credentials given from PowerShell to open a data source.
    /// </summary>
    public class DataSourcePowerShellCredentials
    {
        public string DataSourceId { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
    }
}
