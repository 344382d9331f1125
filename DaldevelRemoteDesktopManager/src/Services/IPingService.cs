using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Host reachability checks.
    /// </summary>
    public interface IPingService : IService
    {
        bool HasActiveInternetConnection { get; }

        string LocalIP { get; }

        bool CanCheckIsOnline(Connection connection);

        string GetHostName(string host, bool showErrorMessage);

        bool IsOnline(IsOnlineParameter parameters);

        string IsOnlineAlternateHostList(Connection connection, IEnumerable<string> alternateHostList, PingConnectionMethod method);

        bool IsUrlOnline(string url);

        bool IsValidIP(string fromIp);

        string ResolveHostIP(string host);

        bool WakeUp(Connection connection);
    }
}
