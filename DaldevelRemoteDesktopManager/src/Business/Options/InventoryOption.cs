namespace Daldevel.RemoteDesktopManager.Business.Options
{
    /// <summary>
    /// Settings of the inventory report.
    /// </summary>
    public class InventoryOption
    {
    }
}
