namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The proxy of the options (Option.DefaultProxy): used for outgoing web requests when
    /// UseProxy is set.
    /// </summary>
    public class ProxySettings
    {
        public bool UseProxy { get; set; }

        public string Host { get; set; }

        public int Port { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }

        public bool BypassProxyOnLocal { get; set; }
    }
}
