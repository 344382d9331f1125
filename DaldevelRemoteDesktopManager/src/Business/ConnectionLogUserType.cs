namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// How the user is named in an entry's log and change stamps (data-source setting).
    /// </summary>
    public enum ConnectionLogUserType
    {
        UserName,
        MachineUserName,
    }
}
