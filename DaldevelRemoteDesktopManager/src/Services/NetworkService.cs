/*
 * Satisfies INetworkService with only a fixed ServiceName literal.
 */
namespace Daldevel.RemoteDesktopManager.Services
{
#pragma warning disable CS1591
    public class NetworkService : INetworkService
    {
        public string ServiceName => @"NetworkService";
    }
#pragma warning restore CS1591
}
