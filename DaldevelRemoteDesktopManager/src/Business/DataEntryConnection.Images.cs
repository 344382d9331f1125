namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The kind a data entry's icon follows.
    /// </summary>
    public partial class DataEntryConnection
    {
        /// <summary>
        /// The kind all of the entry's kinds share; null when it has none or they differ.
        /// </summary>
        public DataEntryConnectionType? CommonConnectionType()
        {
            if (ConnectionTypes == null || ConnectionTypes.Count == 0)
            {
                return null;
            }

            var first = ConnectionTypes[0].DataEntryConnectionType;
            return ConnectionTypes.All(t => t.DataEntryConnectionType == first) ? first : (DataEntryConnectionType?)null;
        }
    }
}
