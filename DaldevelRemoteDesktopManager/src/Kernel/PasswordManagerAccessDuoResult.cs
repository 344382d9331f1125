using PasswordManagerAccess.Duo;

namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// The Duo device and factor the user chose.
    /// </summary>
    public class PasswordManagerAccessDuoResult
    {
        public bool Canceled { get; set; }

        public DuoDevice DuoDevice { get; set; }

        public DuoFactor DuoFactor { get; set; }
    }
}
