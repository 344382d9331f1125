using System.Diagnostics;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Managers;
using Xunit;

namespace Tests
{
    public class ProgramStartTests
    {
        [Fact]
        public void StartsShowsTheMainWindowAndQuitsFromTheMenu()
        {
            var exe = typeof(Program).Assembly.Location;
            // A first start: the program gets a home of its own.
            var home = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            var start = new ProcessStartInfo("mono", $"\"{exe}\"") { UseShellExecute = false };
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(home, ".config");
            using (var process = Process.Start(start))
            {
                try
                {
                    int[] windows = new int[0];
                    for (var i = 0; i < 100 && windows.Length == 0; i++)
                    {
                        Thread.Sleep(200);
                        windows = WindowManager.FindWindowsByTitle(Program.Title);
                    }

                    Assert.NotEmpty(windows);
                    WindowManager.FocusWindow(windows[0]);
                    // File menu by its mnemonic, then its Quit item.
                    Process.Start("xdotool", "key alt+f").WaitForExit();
                    Thread.Sleep(500);
                    Process.Start("xdotool", "key q").WaitForExit();
                    Assert.True(process.WaitForExit(15000), "the program did not quit");
                    Assert.Equal(0, process.ExitCode);
                }
                finally
                {
                    if (!process.HasExited)
                    {
                        process.Kill();
                    }
                }
            }
        }
    }
}
