using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Business.DataSources;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// The second-factor kinds and their checks.
    /// </summary>
    public interface ITwoFactorService : IService
    {
        BaseTwoFactorDescriptor[] Descriptors { get; }
        void EditDataSourceMFA();
        BaseTwoFactorDescriptor Find(TwoFactorAuthenticationType authenticationType);
        BaseTwoFactorDescriptor FindByName(string name);
        bool ValidateDataSourceMode(TwoFactorInfo info, BaseConnectionDataSource dataSource);
        bool ValidateServerMode(TwoFactorInfo info);
    }
}
