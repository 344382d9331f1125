using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Settings of a credential entry: the kind of credential and the credentials it holds.
    /// Partial: the resolvers of the vault kinds add their own settings.
    /// </summary>
    public partial class CredentialsConnection : PrivateKeySettings
    {
        public CredentialResolverConnectionType CredentialType { get; set; }

        [DefaultValue(null)]
        public string ConnectionSubType { get; set; }

        [DefaultValue(null)]
        public string UserName { get; set; }

        [DefaultValue(null)]
        public string Domain { get; set; }

        [DefaultValue(null)]
        public string Password { get; set; }
    }
}
