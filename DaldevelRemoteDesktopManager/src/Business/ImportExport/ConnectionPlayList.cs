namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A named set of entries opened together.
    /// </summary>
    public class ConnectionPlayList
    {
        public string Name { get; set; }

        public string[] ConnectionIDs { get; set; } = new string[0];
    }
}
