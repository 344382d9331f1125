/*
 * Delegate signature for handlers that take a ServiceStartedArgs value.
 */
namespace Daldevel.RemoteDesktopManager.Services;

public delegate void ServiceStartedHandler(Services.ServiceStartedArgs args);
