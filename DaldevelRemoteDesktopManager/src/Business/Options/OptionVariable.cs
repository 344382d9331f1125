namespace Daldevel.RemoteDesktopManager.Business.Options
{
    /// <summary>
    /// A custom variable of the variables list.
    /// </summary>
    public class OptionVariable
    {
    }
}
