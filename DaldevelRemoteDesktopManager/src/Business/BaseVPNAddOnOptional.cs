namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Base of the VPN add-ons.
    /// </summary>
    public abstract class BaseVPNAddOnOptional : BaseAddOnOptional, IVPNAddOn
    {
        public abstract VPNOpenResult Open(string parameters, string oneTimePassword, Connection connection);

        public abstract bool Close(string vpnName, string parameters, Connection connection);
    }
}
