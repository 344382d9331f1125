using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Locates external programs by name.
    /// </summary>
    public interface IInstallationPathService : IService
    {
        string SkypeApplicationName { get; }
        bool EnsureConfigured(string name, bool prompt = true);
        string GetPath(string name, bool fullPath, bool withDefault, bool select);
        string[] GetPaths(InstallationPathInfo installationPathInfo, bool fullPath, bool withDefault);
    }
}
