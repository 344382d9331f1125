/*
 * Gives static access to the terminal script service, resolving it from ServiceContainer on every
 * read instead of storing it in a field.
 */
using Daldevel.RemoteDesktopManager.Kernel;

namespace Daldevel.RemoteDesktopManager.Services
{
    internal static class ServicesManager
    {
        #region Services

        public static ITerminalScriptService TerminalScriptService
        {
            get
            {
                return ServiceContainer.Resolve<ITerminalScriptService>();
            }
        }

        #endregion
    }
}
