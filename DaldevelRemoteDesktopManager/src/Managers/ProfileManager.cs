using System.Diagnostics;
using System.Text;
using Core;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Named profiling timers (Stopwatch) and debug messages; the messages go to the debug log and
    /// to the viewer when one is set.
    /// </summary>
    public static class ProfileManager
    {
        private static readonly Dictionary<string, Stopwatch> profiles = new Dictionary<string, Stopwatch>();

        private static readonly Dictionary<string, TimeSpan> elapsed = new Dictionary<string, TimeSpan>();

        /// <summary>
        /// The profiling window, when one is open.
        /// </summary>
        public static IProfilingViewer Viewer { get; set; }

        public static bool IsEnabled { get; set; }

        /// <summary>
        /// No remote profiler exists, so this stays false.
        /// </summary>
        public static bool IsRemoteEnabled => false;

        /// <summary>
        /// Messages up to the options' profiler level are kept.
        /// </summary>
        public static bool IsProfilerLevel(ProfilerLevel level)
        {
            return (int)level <= (OptionManager.Options?.ProfilerLevel ?? (int)ProfilerLevel.Normal);
        }

        /// <summary>
        /// Kept when profiling is on and the level is in force, or when forced.
        /// </summary>
        public static void LogDebug(string text, ProfilerLevel level, bool indentMessage, bool force)
        {
            if (!force && !(IsEnabled && IsProfilerLevel(level)))
            {
                return;
            }

            var message = (indentMessage ? "    " : string.Empty) + text;
            LogManager.WriteLine("PROFILE", message);
            Viewer?.AddMessage(message);
        }

        public static void StartProfile(string name)
        {
            lock (profiles)
            {
                profiles[name] = Stopwatch.StartNew();
            }
        }

        public static void StartProfileLine(string name)
        {
            StartProfile(name);
            LogDebug("Start " + name, ProfilerLevel.Normal, false, false);
        }

        /// <summary>
        /// Stops the timer and keeps its time; with debugOnly the time is also logged only when
        /// profiling is on.
        /// </summary>
        public static void StopProfile(string name, bool debugOnly)
        {
            var time = Stop(name);
            if (time == null)
            {
                return;
            }

            LogDebug(FormatTime(name, time.Value), ProfilerLevel.Normal, false, !debugOnly);
        }

        public static void StopProfileLine(string name)
        {
            var time = Stop(name);
            if (time != null)
            {
                LogDebug("Stop " + FormatTime(name, time.Value), ProfilerLevel.Normal, false, false);
            }
        }

        /// <summary>
        /// Logs the time of one profile: the running time, or the time it was stopped at.
        /// </summary>
        public static void ShowProfileTime(string name)
        {
            var time = GetTime(name);
            if (time != null)
            {
                LogDebug(FormatTime(name, time.Value), ProfilerLevel.Normal, false, true);
            }
        }

        /// <summary>
        /// Logs the times of all profiles, longest first.
        /// </summary>
        public static void ShowProfiles()
        {
            var text = new StringBuilder();
            lock (profiles)
            {
                foreach (var pair in profiles.Select(p => new { p.Key, Time = p.Value.IsRunning ? p.Value.Elapsed : elapsed[p.Key] }).OrderByDescending(p => p.Time))
                {
                    text.AppendLine(FormatTime(pair.Key, pair.Time));
                }
            }

            LogDebug(text.ToString(), ProfilerLevel.Normal, false, true);
        }

        public static void ShowViewer()
        {
            Viewer?.Show();
        }

        /// <summary>
        /// The running or stopped time of a profile; null when it was never started.
        /// </summary>
        private static TimeSpan? GetTime(string name)
        {
            lock (profiles)
            {
                if (!profiles.TryGetValue(name, out var stopwatch))
                {
                    return null;
                }

                return stopwatch.IsRunning ? stopwatch.Elapsed : elapsed[name];
            }
        }

        private static TimeSpan? Stop(string name)
        {
            lock (profiles)
            {
                if (!profiles.TryGetValue(name, out var stopwatch))
                {
                    return null;
                }

                if (stopwatch.IsRunning)
                {
                    stopwatch.Stop();
                    elapsed[name] = stopwatch.Elapsed;
                }

                return elapsed[name];
            }
        }

        private static string FormatTime(string name, TimeSpan time)
        {
            return string.Format("{0}: {1:0.###} ms", name, time.TotalMilliseconds);
        }
    }
}
