namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The security context of the logged user on a data source with user security: that user's
    /// own settings.
    /// </summary>
    public class CustomSecurityContext
    {
        public DataSourceUserSettings UserSettings { get; private set; } = new DataSourceUserSettings();

        /// <summary>
        /// The user's settings as last stored, in XML.
        /// </summary>
        public string UserSettingsXml { get; private set; }

        public void SetUserSettings(string xml)
        {
            UserSettingsXml = xml;
            UserSettings = DataSourceUserSettings.FromXml(xml);
        }
    }
}
