using System.Diagnostics;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Runs a command-line session tool through the shell, after its variables are replaced
    /// against the current entry.
    /// </summary>
    public class CommandLineSessionToolRunner : BaseSessionToolRunner
    {
        public override ToolExecuteResult Execute(Connection sessionTool, Connection currentConnection)
        {
            Connection prepared = currentConnection == null ? sessionTool : SessionToolTypeManager.Prepare(sessionTool, currentConnection);
            if (prepared == null || string.IsNullOrEmpty(prepared.Tools.Script))
            {
                return new ToolExecuteResult { Success = false, ExitCode = -1 };
            }

            ProcessStartInfo startInfo = new ProcessStartInfo("/bin/sh")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (Process process = Process.Start(startInfo))
            {
                process.StandardInput.Write(prepared.Tools.Script);
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                return new ToolExecuteResult { Success = process.ExitCode == 0, ExitCode = process.ExitCode, Output = output };
            }
        }
    }
}
