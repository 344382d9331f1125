namespace Daldevel.RemoteDesktopManager.Business.DataSources
{
    /// <summary>
    /// The private (personal) vault of one data source: an XML file in the user's configuration
    /// folder. Its entries are marked private, so they are routed back to it.
    /// </summary>
    public class PrivateVaultDataSource : XmlConnectionDataSource
    {
        /// <summary>
        /// The ID of the data source this vault belongs to.
        /// </summary>
        public Guid OwnerDataSourceID { get; set; }

        public override Connection[] LoadConnections()
        {
            Connection[] connections = base.LoadConnections();
            foreach (Connection connection in connections)
            {
                connection.IsPrivate = true;
            }

            return connections;
        }

        public override void SaveConnection(Connection connection)
        {
            connection.IsPrivate = true;
            base.SaveConnection(connection);
        }
    }
}
