// Stand-in for PasswordManagerAccess.Duo: only what the program calls; the local store never asks for Duo.
namespace PasswordManagerAccess.Duo
{
    /// <summary>
    /// The Duo prompts a sign-in may make.
    /// </summary>
    public interface IDuoUi
    {
        DuoChoice ChooseDuoFactor(DuoDevice[] devices);

        string ProvideDuoPasscode(DuoDevice device);

        void UpdateDuoStatus(DuoStatus status, string text);
    }

    /// <summary>
    /// A device registered with Duo and the factors it offers.
    /// </summary>
    public class DuoDevice
    {
        public string Name { get; set; }

        public DuoFactor[] Factors { get; set; }
    }

    /// <summary>
    /// A way a Duo device confirms a sign-in.
    /// </summary>
    public enum DuoFactor
    {
        Push,
        Passcode,
    }

    /// <summary>
    /// The state a Duo prompt reports.
    /// </summary>
    public enum DuoStatus
    {
    }

    /// <summary>
    /// The device and factor the user chose.
    /// </summary>
    public class DuoChoice
    {
        public DuoChoice(DuoDevice device, DuoFactor factor, bool rememberMe)
        {
            Device = device;
            Factor = factor;
            RememberMe = rememberMe;
        }

        public DuoDevice Device { get; }

        public DuoFactor Factor { get; }

        public bool RememberMe { get; }
    }
}
