namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Building a data-entry kind from its type and sub-type.
    /// </summary>
    public partial class DataEntryConnectionTypeInfo
    {
        public DataEntryConnectionTypeInfo()
        {
        }

        public DataEntryConnectionTypeInfo(DataEntryConnectionType dataEntryConnectionType, string subConnectionType)
        {
            DataEntryConnectionType = dataEntryConnectionType;
            SubConnectionType = subConnectionType;
        }
    }
}
