namespace Daldevel.RemoteDesktopManager.Business.Options
{
    /// <summary>
    /// Password generator settings: the least number of characters of each kind.
    /// </summary>
    public class PasswordConfiguration
    {
        public int BracketsMin { get; set; }

        public int UpperCaseMin { get; set; }

        public int LowerCaseMin { get; set; }

        public int DigitsMin { get; set; }

        public int MinusMin { get; set; }

        public int UnderlineMin { get; set; }

        public int SpaceMin { get; set; }

        public int SpecialCharMin { get; set; }

        public int HighAnsiMin { get; set; }
    }
}
