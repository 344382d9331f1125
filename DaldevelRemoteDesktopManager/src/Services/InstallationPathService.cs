/*
 * Looks up and checks installation paths for external applications by passing each call to the
 * static InstallationPathManager, and keeps no state of its own. EnsureConfigured forwards prompt
 * as true unless the caller passes false.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Properties;

namespace Daldevel.RemoteDesktopManager.Services
{
#pragma warning disable CS1591
    public class InstallationPathService : IInstallationPathService
    {
        public string ServiceName => @"InstallationPathService";

        /// <summary>
        /// A fixed literal that is defined here rather than read from InstallationPathManager.
        /// </summary>
        public string SkypeApplicationName => @"Skype";

        public bool EnsureConfigured(string name, bool prompt = true)
        {
            return InstallationPathManager.EnsureConfigured(name, prompt);
        }

        public string GetPath(string name, bool fullPath, bool withDefault, bool select)
        {
            return InstallationPathManager.GetPath(name, fullPath, withDefault, select);
        }

        public string[] GetPaths(InstallationPathInfo installationPathInfo, bool fullPath, bool withDefault)
        {
            return InstallationPathManager.GetPaths(installationPathInfo, fullPath, withDefault);
        }
    }
#pragma warning restore CS1591
}
