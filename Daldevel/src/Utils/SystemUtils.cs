namespace Daldevel.Utils
{
    /// <summary>
    /// Facts about the running process.
    /// </summary>
    public static class SystemUtils
    {
        public static bool RunningInX86 => !Environment.Is64BitProcess;
    }
}
