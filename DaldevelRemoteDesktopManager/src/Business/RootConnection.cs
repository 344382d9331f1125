namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The settings of a data source's root entry: the version of the data kept below it.
    /// </summary>
    public partial class RootConnection
    {
        public int DataVersion { get; set; }
    }
}
