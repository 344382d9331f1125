namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// The user security of a data source. Only server data sources have users and roles; for the
    /// others IsSupported is false and nothing is saved.
    /// </summary>
    public class DataSourceSecurity
    {
        private readonly BaseConnectionDataSource dataSource;

        public DataSourceSecurity(BaseConnectionDataSource dataSource)
        {
            this.dataSource = dataSource;
        }

        public bool IsSupported => dataSource.IsSecuritySupported;

        /// <summary>
        /// The security management is shown in the program itself, never in a web page.
        /// </summary>
        public bool IsWebUISupported(SecurityManagementOpenMode mode)
        {
            return false;
        }

        /// <summary>
        /// Writes the current user's settings into the data source.
        /// </summary>
        public void SaveUserSettings()
        {
            dataSource.SaveUserSettings();
        }
    }
}
