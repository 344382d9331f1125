using System.Diagnostics;
using Core;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Times a block of code: the time is written to the profiler's debug log when the block ends.
    /// </summary>
    public static class DebugStopwatchManager
    {
        public static IDisposable Create(string name)
        {
            return new DebugStopwatch(name);
        }

        private sealed class DebugStopwatch : IDisposable
        {
            private readonly string name;
            private readonly Stopwatch stopwatch = Stopwatch.StartNew();

            public DebugStopwatch(string name)
            {
                this.name = name;
            }

            public void Dispose()
            {
                stopwatch.Stop();
                ProfileManager.LogDebug(string.Format("{0}: {1} ms", name, stopwatch.ElapsedMilliseconds), ProfilerLevel.Verbose, false, false);
            }
        }
    }
}
