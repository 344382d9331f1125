namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The administrator's policies; with none set, every policy keeps its neutral value and the
    /// user's options decide.
    /// </summary>
    public static class PolicyManager
    {
        public static Policy Policy { get; set; } = new Policy();
    }

    /// <summary>
    /// Policy values: for CheckForServerCertificateRevocation, 1 forces the check on, 2 forces it
    /// off and 0 leaves the option.
    /// </summary>
    public partial class Policy
    {
        public int CheckForServerCertificateRevocation { get; set; }

        public bool DisableOpenWithParameters { get; set; }

        public bool IgnoreApplicationCertificateErrors { get; set; }

        public bool NoInternetConnection { get; set; }
    }
}
