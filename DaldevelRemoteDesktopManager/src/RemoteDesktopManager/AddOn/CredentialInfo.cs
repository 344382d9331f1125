namespace RemoteDesktopManager.AddOn
{
    /// <summary>
    /// The credentials of a contact, handed to the credential editor (user name, domain,
    /// password).
    /// </summary>
    public class CredentialInfo
    {
        public string UserName { get; set; }

        public string Domain { get; set; }

        public string Password { get; set; }
    }
}
