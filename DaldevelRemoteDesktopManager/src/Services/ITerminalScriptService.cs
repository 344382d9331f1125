/*
 * Service that finds an already open embedded Xterm, either from a connection or from its embedded
 * view.
 */
using Daldevel.Protocols;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services;

public interface ITerminalScriptService : IService
{
    Xterm GetOpenedEmbeddedTerminal(Connection connection);
    Xterm GetOpenedEmbeddedTerminal(IBaseEmbeddedView embeddedView);
}
