namespace Daldevel.RemoteDesktopManager.Business.Options
{
    /// <summary>
    /// What the password vaults keep on this computer.
    /// </summary>
    public partial class OptionExtension
    {
        /// <summary>
        /// Remembered 1Password devices, as "identifier|obfuscated value".
        /// </summary>
        public List<string> OnePasswordWebRememberMeList { get; set; } = new List<string>();

        public List<PMProToken> PMProLocalTokens { get; set; } = new List<PMProToken>();
    }
}
