namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The logged user's own account settings.
    /// </summary>
    public static class MyAccountSettingsManager
    {
        /// <summary>
        /// Moves the user's settings still kept in the data source's settings into the user's own
        /// settings. Only data sources with user security have them.
        /// </summary>
        public static void DoDataSourceSettingsMyAccountSettingsMigration()
        {
            if (SecurityManager.CustomSecurity == null || ConnectionManager.DataSource?.Security.IsSupported != true)
            {
                return;
            }

            SecurityManager.CustomSecurity.SetUserSettings(SecurityManager.CustomSecurity.UserSettings.ToXml(OfflineManager.IsOffline));
        }
    }
}
