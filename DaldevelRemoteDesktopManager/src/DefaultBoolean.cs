namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// A yes/no setting that may defer to the inherited default. Default, Use, None and Empty all
    /// mean "use the default"; Yes and Enable are True; No is False.
    /// </summary>
    public enum DefaultBoolean
    {
        Default = 0,
        Use = Default,
        None = Default,
        Empty = Default,
        True = 1,
        Yes = True,
        Enable = True,
        False = 2,
        No = False,
    }
}
