namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// An add-on that opens and closes a VPN.
    /// </summary>
    public interface IVPNAddOn : IAddOn
    {
        VPNOpenResult Open(string parameters, string oneTimePassword, Connection connection);

        bool Close(string vpnName, string parameters, Connection connection);
    }
}
