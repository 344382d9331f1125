namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The entry kinds (type IDs) the data source's administrator has turned off.
    /// </summary>
    public partial class DataSourceSettings
    {
        public string[] ExcludedTypes { get; set; } = new string[0];

        public bool IsExcludedType(string typeID)
        {
            return ExcludedTypes != null && ExcludedTypes.Contains(typeID);
        }
    }
}
