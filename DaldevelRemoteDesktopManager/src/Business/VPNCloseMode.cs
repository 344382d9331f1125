namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// When a VPN opened for an entry is closed.
    /// </summary>
    public enum VPNCloseMode
    {
        Immediately,
        Confirm,
        CloseVpnWhenSessionCloses,
        CloseVPNOnlyWhenLastReachableSessionCloses,
    }
}
