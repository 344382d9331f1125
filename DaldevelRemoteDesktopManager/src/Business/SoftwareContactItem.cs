namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The contact of a software item: a linked contact entry (ContactID) or a plain name.
    /// </summary>
    public class SoftwareContactItem
    {
        public string ContactID { get; set; }

        public string Name { get; set; }
    }
}
