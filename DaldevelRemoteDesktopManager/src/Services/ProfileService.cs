/*
 * Profiling and debug logging, exposed as IProfileService. Each member forwards to the static
 * ProfileManager, which owns the viewer, the enabled flags and any running timers. Named profiles
 * are started and stopped by string, so a caller must use the same name for the start and stop
 * calls; this class does not check them.
 */
using Core;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class ProfileService : IProfileService
    {
        public string ServiceName => "ProfileService";

        #region public properties

        public string CLEAR { get; }
        /// <summary>
        /// Read from the manager on each access, like IsEnabled and IsRemoteEnabled.
        /// </summary>
        public IProfilingViewer Viewer
        {
            get { return ProfileManager.Viewer; }
        }

        public bool IsEnabled
        {
            get { return ProfileManager.IsEnabled; }
        }

        public bool IsRemoteEnabled
        {
            get { return ProfileManager.IsRemoteEnabled; }
        }

        #endregion

        #region methods

        public bool IsProfilerLevel(ProfilerLevel level)
        {
            return ProfileManager.IsProfilerLevel(level);
        }

        /// <summary>
        /// The short overload always sends false for both indentMessage and force, with Normal as
        /// the default level.
        /// </summary>
        public void LogDebug(string text, ProfilerLevel level = ProfilerLevel.Normal)
        {
            ProfileManager.LogDebug(text, level, false, false);
        }
        /// <summary>
        /// The full overload forwards all four values; force defaults to false.
        /// </summary>
        public void LogDebug(string text, ProfilerLevel level, bool indentMessage, bool force = false)
        {
            ProfileManager.LogDebug(text, level, indentMessage, force);
        }

        /// <summary>
        /// Shows the profile duration
        /// </summary>
        public void ShowProfileTime(string name)
        {
            ProfileManager.ShowProfileTime(name);
        }


        public void ShowProfiles()
        {
            ProfileManager.ShowProfiles();
        }

        public void ShowViewer()
        {
            ProfileManager.ShowViewer();
        }

        /// <summary>
        /// Start and Stop, and StartProfileLine and StopProfileLine, are separate pairs keyed by
        /// name; no pairing is enforced here.
        /// </summary>
        public void StartProfile(string name)
        {
            ProfileManager.StartProfile(name);
        }
        public void StartProfileLine(string name)
        {
            ProfileManager.StartProfileLine(name);
        }

        /// <summary>
        /// debugOnly has no default, so every caller must choose it.
        /// </summary>
        public void StopProfile(string name, bool debugOnly)
        {
            ProfileManager.StopProfile(name, debugOnly);
        }
        public void StopProfileLine(string name)
        {
            ProfileManager.StopProfileLine(name);
        }

        #endregion
    }
}
