namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Whether the data source allows sub-connections (Default allows them).
    /// </summary>
    public partial class DataSourceSettings
    {
        public DefaultBoolean AllowSubConnection { get; set; }
    }
}
