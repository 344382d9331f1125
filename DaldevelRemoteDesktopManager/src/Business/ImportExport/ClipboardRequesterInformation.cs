namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A process that asked for the clipboard.
    /// </summary>
    public class ClipboardRequesterInformation
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string CommandLine { get; set; }

        public string Requester { get; set; }

        public bool PrivateFormatViolation { get; set; }
    }

    /// <summary>
    /// A pattern that blacklists clipboard requesters.
    /// </summary>
    public class ClipboardBlacklistConfiguration
    {
        public bool Enabled { get; set; }

        public string Description { get; set; }

        public string ProcessNameDisplay { get; set; }

        public string CommandLineDisplay { get; set; }
    }

    /// <summary>
    /// A pattern that delays a paste for matching clipboard requesters.
    /// </summary>
    public class ClipboardDelayConfiguration : ClipboardBlacklistConfiguration
    {
        public int DelayInMilliseconds { get; set; }
    }
}
