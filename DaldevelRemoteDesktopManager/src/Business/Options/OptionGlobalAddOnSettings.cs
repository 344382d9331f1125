namespace Daldevel.RemoteDesktopManager.Business.Options
{
    /// <summary>
    /// Settings an add-on keeps for the whole program.
    /// </summary>
    public class OptionGlobalAddOnSettings
    {
    }
}
