using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// The second factors: those the application lock checks, and the data source's own
    /// authenticator factor.
    /// </summary>
    public static class TwoFactorManager
    {
        public static BaseTwoFactorDescriptor DuoDescriptor { get; } = new DuoTwoFactorDescriptor();

        public static BaseTwoFactorDescriptor GoogleAuthenticatorDescriptor { get; } = new GoogleAuthenticatorTwoFactorDescriptor();

        public static BaseTwoFactorDescriptor YubikeyDescriptor { get; } = new YubikeyTwoFactorDescriptor();

        public static BaseTwoFactorDescriptor[] Descriptors { get; } = { GoogleAuthenticatorDescriptor, DuoDescriptor, YubikeyDescriptor };

        public static BaseTwoFactorDescriptor Find(TwoFactorAuthenticationType authenticationType)
        {
            return Descriptors.FirstOrDefault(d => d.AuthenticationType == authenticationType);
        }

        /// <summary>
        /// By display name or kind name, case ignored; null when unknown.
        /// </summary>
        public static BaseTwoFactorDescriptor FindByName(string name)
        {
            return Descriptors.FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(d.AuthenticationType.ToString(), name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Server-mode check of a data source's factor: the authenticator code is asked for and
        /// checked against the info's key.
        /// </summary>
        public static bool ValidateServerMode(TwoFactorInfo info)
        {
            if (string.IsNullOrEmpty(info?.Key))
            {
                return true;
            }

            return GoogleAuthenticatorTwoFactorDescriptor.ValidateCode(info.Key, Kernel.UIService.ShowTextFieldDialog("Google Authenticator", null, "Code"));
        }

        /// <summary>
        /// Data-source check: the info given, or else the data source's own, is checked with a
        /// code asked for under the data source's name; true when there is no key.
        /// </summary>
        public static bool ValidateDataSourceMode(TwoFactorInfo info, BaseConnectionDataSource dataSource)
        {
            info = info ?? dataSource?.Engine.DataSourceSettings.TwoFactor;
            if (string.IsNullOrEmpty(info?.Key))
            {
                return true;
            }

            string title = dataSource == null ? "Google Authenticator" : "Google Authenticator - " + dataSource.Name;
            return GoogleAuthenticatorTwoFactorDescriptor.ValidateCode(info.Key, Kernel.UIService.ShowTextFieldDialog(title, null, "Code"));
        }

        /// <summary>
        /// Sets up a new authenticator key for the current data source and saves it in its
        /// settings; nothing changes when the user cancels or the check code is wrong.
        /// </summary>
        public static void EditDataSourceMFA()
        {
            BaseConnectionDataSource dataSource = ConnectionManager.DataSource;
            if (dataSource == null)
            {
                return;
            }

            var info = new TwoFactorInfo();
            if (!Kernel.UIService.ConfigureGoogleAuthenticator(info, true))
            {
                return;
            }

            DataSourceSettings settings = dataSource.Engine.DataSourceSettings;
            settings.TwoFactor = info;
            DataSourceManager.SaveDataSourceSettings(dataSource, settings);
        }
    }
}
