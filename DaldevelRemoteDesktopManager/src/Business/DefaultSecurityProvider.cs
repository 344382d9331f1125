namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The security provider a new data source uses: no encryption beyond the data source's own.
    /// </summary>
    public static class DefaultSecurityProvider
    {
        public static string ProviderName => "None";
    }
}
