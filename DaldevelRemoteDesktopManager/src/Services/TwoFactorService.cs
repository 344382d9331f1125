/*
 * Gives ITwoFactorService callers the two-factor descriptor list, lookups by authentication type
 * or name, data-source MFA editing and validation. Each call is forwarded to the static
 * TwoFactorManager, and the service keeps no state of its own.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class TwoFactorService : ITwoFactorService
    {
        public BaseTwoFactorDescriptor[] Descriptors => TwoFactorManager.Descriptors;

        public string ServiceName => "TwoFactorService";

        public void EditDataSourceMFA()
        {
            TwoFactorManager.EditDataSourceMFA();
        }

        public BaseTwoFactorDescriptor Find(TwoFactorAuthenticationType authenticationType)
        {
            return TwoFactorManager.Find(authenticationType);
        }

        public BaseTwoFactorDescriptor FindByName(string name)
        {
            return TwoFactorManager.FindByName(name);
        }

        /// <summary>
        /// This validation takes the data source explicitly, while ValidateServerMode below checks
        /// the info alone; both return the manager's result directly.
        /// </summary>
        public bool ValidateDataSourceMode(TwoFactorInfo info, BaseConnectionDataSource dataSource)
        {
            return TwoFactorManager.ValidateDataSourceMode(info, dataSource);
        }

        public bool ValidateServerMode(TwoFactorInfo info)
        {
            return TwoFactorManager.ValidateServerMode(info);
        }
    }
}
