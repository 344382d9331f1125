namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Options of a credential resolution; none is needed to resolve personal credentials.
    /// </summary>
    public class CredentialResolveParameters
    {
    }
}
