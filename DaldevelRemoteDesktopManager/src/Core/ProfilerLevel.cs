namespace Core
{
    /// <summary>
    /// How detailed a profiling or debug message is; a message is kept when its level is at most
    /// the profiler level in force.
    /// </summary>
    public enum ProfilerLevel
    {
        Normal = 1,
        Verbose = 2,
    }
}
