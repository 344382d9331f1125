namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Resolves the user name, domain and password of the personal credential file's entry.
    /// </summary>
    public class CredentialMyPersonalCredentialResolver
    {
        private readonly CredentialsConnection credentials;

        public CredentialMyPersonalCredentialResolver(CredentialsConnection credentials)
        {
            this.credentials = credentials;
        }

        public string UserName { get; private set; }

        public string Domain { get; private set; }

        public string Password { get; private set; }

        /// <summary>
        /// Takes the values of the credential entry for the destination entry.
        /// </summary>
        public void Execute(Connection credential, Connection connection, CredentialRepositoryDestination destination, CredentialResolveParameters parameters)
        {
            UserName = credentials?.UserName;
            Domain = credentials?.Domain;
            Password = credentials?.Password;
        }
    }
}
