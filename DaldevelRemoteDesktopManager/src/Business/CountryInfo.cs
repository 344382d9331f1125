namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A country: its two-letter ISO code and its English name.
    /// </summary>
    public class CountryInfo
    {
        public string Code { get; set; }

        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
