namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A data source's system message that the user chose not to see again: the DBID of the data
    /// source and the hash of the message.
    /// </summary>
    public class IgnoredSystemMessageInfo
    {
        public IgnoredSystemMessageInfo()
        {
        }

        public IgnoredSystemMessageInfo(string dbid)
        {
            DBID = dbid;
        }

        public string DBID { get; set; }

        public string Message { get; set; }
    }
}
