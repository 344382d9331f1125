using System.Diagnostics;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Runs user command lines through the shell (/bin/sh -c).
    /// </summary>
    public static class BusinessHelper
    {
        /// <summary>
        /// Runs commandLine (with arguments appended when given) after waitBeforeStart seconds, in
        /// the program's directory or the user's home; runAsAdmin goes through pkexec, pause runs
        /// it in a terminal that waits for Enter. With waitForExit it waits up to timeout seconds
        /// (0: no limit). False when nothing could be started (the error is shown when showError).
        /// </summary>
        public static bool RunCommandLine(string commandLine, bool useDefaultWorkingDirectory, string arguments, bool waitForExit, int timeout, bool runAsAdmin, bool showError, bool pause, int waitBeforeStart)
        {
            if (string.IsNullOrWhiteSpace(commandLine))
            {
                return false;
            }

            if (waitBeforeStart > 0)
            {
                Thread.Sleep(waitBeforeStart * 1000);
            }

            string command = string.IsNullOrEmpty(arguments) ? commandLine : commandLine + " " + arguments;
            string fileName = "/bin/sh";
            string shellArguments = "-c " + Quote(command);

            if (pause)
            {
                fileName = "x-terminal-emulator";
                shellArguments = "-e /bin/sh -c " + Quote(command + "; echo; echo 'Press Enter to continue'; read _");
            }

            if (runAsAdmin)
            {
                shellArguments = fileName + " " + shellArguments;
                fileName = "pkexec";
            }

            try
            {
                var process = Process.Start(new ProcessStartInfo(fileName, shellArguments)
                {
                    UseShellExecute = false,
                    WorkingDirectory = useDefaultWorkingDirectory ? Environment.CurrentDirectory : Environment.GetFolderPath(Environment.SpecialFolder.UserProfile),
                });

                if (process == null)
                {
                    return false;
                }

                if (waitForExit)
                {
                    process.WaitForExit(timeout > 0 ? timeout * 1000 : -1);
                }

                return true;
            }
            catch (Exception ex)
            {
                LogManager.LogSilentError(ex, true);
                if (showError)
                {
                    UIService.ShowErrorMessage(ex.Message);
                }

                return false;
            }
        }

        private static string Quote(string value)
        {
            return "\"" + value.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }
}
