namespace Daldevel.RemoteDesktopManager.Business.VPNOpeners
{
    /// <summary>
    /// Opens and closes one kind of VPN (VPNApplication + sub-type) for an entry.
    /// </summary>
    public abstract class VPNOpener
    {
        public abstract VPNApplication Application { get; }

        public virtual string ApplicationSubType => null;

        /// <summary>
        /// Null when the VPN could not be started at all.
        /// </summary>
        public abstract VpnResult Open(Connection connection, OpenConnectionParameter parameter);

        public abstract bool Close(string vpnName, Connection connection);
    }
}
