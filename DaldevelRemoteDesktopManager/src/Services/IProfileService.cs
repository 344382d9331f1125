using Core;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Profiling timers and debug logging.
    /// </summary>
    public interface IProfileService : IService
    {
        string CLEAR { get; }
        IProfilingViewer Viewer { get; }
        bool IsEnabled { get; }
        bool IsRemoteEnabled { get; }
        bool IsProfilerLevel(ProfilerLevel level);
        void LogDebug(string text, ProfilerLevel level = ProfilerLevel.Normal);
        void LogDebug(string text, ProfilerLevel level, bool indentMessage, bool force = false);
        void ShowProfileTime(string name);
        void ShowProfiles();
        void ShowViewer();
        void StartProfile(string name);
        void StartProfileLine(string name);
        void StopProfile(string name, bool debugOnly);
        void StopProfileLine(string name);
    }
}
