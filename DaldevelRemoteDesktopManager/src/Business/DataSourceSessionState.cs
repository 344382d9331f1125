namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// What the program remembers about a data source for the length of the session. The ID is
    /// kept upper case, as DataSourceManager looks states up by the upper-cased ID.
    /// </summary>
    public class DataSourceSessionState
    {
        private string dataSourceId;

        public DataSourceSessionState()
        {
        }

        public DataSourceSessionState(string dataSourceId)
        {
            DataSourceId = dataSourceId;
        }

        public string DataSourceId
        {
            get => dataSourceId;
            set => dataSourceId = value?.ToUpperInvariant();
        }

        /// <summary>
        /// The data source's password typed this session, kept so it is not asked again.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// The entry last selected in the tree.
        /// </summary>
        public string SelectedConnectionID { get; set; }
    }
}
