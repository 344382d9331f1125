namespace Daldevel.RemoteDesktopManager.Business.CredentialEntries
{
    // The namespace of the credential entries; ZohoVaultManager names it.
}
