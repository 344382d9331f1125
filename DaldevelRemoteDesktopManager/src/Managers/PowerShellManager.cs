namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Whether the code runs inside the PowerShell module rather than the program.
    /// </summary>
    public static class PowerShellManager
    {
        public static bool IsPowerShell { get; set; }
    }
}
