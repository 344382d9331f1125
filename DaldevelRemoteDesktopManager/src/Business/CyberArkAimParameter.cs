namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// What to ask the CyberArk AIM Central Credential Provider: its address, the application ID and the account's
    /// safe, folder and object.
    /// </summary>
    public class CyberArkAimParameter
    {
        /// <summary>
        /// The provider's address, e.g. https://host.
        /// </summary>
        public string Url { get; set; }

        public string AppID { get; set; }

        public string Safe { get; set; }

        public string Folder { get; set; }

        public string ObjectName { get; set; }
    }
}
