namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// The second-factor code the user typed for a password manager, and whether to remember this device.
    /// </summary>
    public class PasswordManagementTwoFactorResult
    {
        public bool Canceled { get; set; }

        public string Result { get; set; }

        public bool Remember { get; set; }
    }
}
