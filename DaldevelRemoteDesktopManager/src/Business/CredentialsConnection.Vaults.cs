using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Settings of the credential entries that read a password vault: a local 1Password vault, a Password Manager
    /// Pro account, and the item read from Zoho Vault, LastPass, TeamPass or CyberArk AIM.
    /// </summary>
    public partial class CredentialsConnection
    {
        /// <summary>
        /// The local 1Password vault (variables allowed).
        /// </summary>
        [DefaultValue(null)]
        public string OnePasswordDatabase { get; set; }

        [DefaultValue(null)]
        public string OnePasswordDatabasePassword { get; set; }

        [DefaultValue(false)]
        public bool OnePasswordAlwaysPromptForPassword { get; set; }

        /// <summary>
        /// The name of the chosen 1Password item, as shown.
        /// </summary>
        [DefaultValue(null)]
        public string OnePasswordName { get; set; }

        /// <summary>
        /// The Password Manager Pro server, e.g. https://host:7272.
        /// </summary>
        [DefaultValue(null)]
        public string PMProUrl { get; set; }

        /// <summary>
        /// The server's API token, or the ID of a token kept on this computer (see PMProToken).
        /// </summary>
        [DefaultValue(null)]
        public string PMProAuthToken { get; set; }

        [DefaultValue(null)]
        public string PMProResourceName { get; set; }

        [DefaultValue(null)]
        public string PMProAccountName { get; set; }

        /// <summary>
        /// The UUID of the chosen 1Password item.
        /// </summary>
        [DefaultValue(null)]
        public string OnePasswordUuid { get; set; }

        [DefaultValue(null)]
        public string ZohoVaultPassphrase { get; set; }

        /// <summary>
        /// The Zoho Vault account read; the vault is signed in with the entry's user name and password, as LastPass.
        /// </summary>
        [DefaultValue(null)]
        public string ZohoVaultAccountID { get; set; }

        [DefaultValue(null)]
        public string LastPassAccountID { get; set; }

        /// <summary>
        /// The TeamPass server, e.g. https://host/teampass.
        /// </summary>
        [DefaultValue(null)]
        public string TeamPassUrl { get; set; }

        [DefaultValue(null)]
        public string TeamPassApiKey { get; set; }

        [DefaultValue(null)]
        public string TeamPassItemID { get; set; }

        /// <summary>
        /// The CyberArk AIM provider and the account asked of it.
        /// </summary>
        [DefaultValue(null)]
        public CyberArkAimParameter CyberArkAim { get; set; }
    }
}
