/*
 * Exposes quick connect as an instance service by passing each request unchanged to the static
 * QuickConnectManager and returning its result.
 */
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Quick connect, handed on to QuickConnectManager.
    /// </summary>
    public class QuickConnectService : IQuickConnectService
    {
        /// <summary>
        /// The name comes from nameof, so renaming the class changes this value.
        /// </summary>
        public string ServiceName => nameof(QuickConnectService);

        #region methods

        public bool QuickConnect(Managers.QuickConnectParameter parameter)
        {
            return QuickConnectManager.QuickConnect(parameter);
        }

        #endregion
    }
}
