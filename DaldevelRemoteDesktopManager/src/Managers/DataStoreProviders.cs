// The namespace of the data-store providers; SubConnectionManager imports it.
namespace Daldevel.RemoteDesktopManager.Managers.DataStoreProviders
{
}
