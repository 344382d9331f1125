namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Options of one opening of an entry, handed along to what the opening starts (its VPN...).
    /// </summary>
    public class OpenConnectionParameter
    {
    }
}
