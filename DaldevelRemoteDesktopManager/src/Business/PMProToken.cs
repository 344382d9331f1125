namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A Password Manager Pro API token kept on this computer only (obfuscated), which entries name by its ID.
    /// </summary>
    public class PMProToken
    {
        public string ID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The token, obfuscated.
        /// </summary>
        public string Token { get; set; }
    }
}
