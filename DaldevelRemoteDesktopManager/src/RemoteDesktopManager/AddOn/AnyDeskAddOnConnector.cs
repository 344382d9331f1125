/*
 * Launches an external desktop client against the session's host. When a password is stored, it
 * adds "--with-password" to the command line and writes the password to the new process's standard
 * input rather than passing it as an argument. The started process is returned wrapped in an
 * ExternalConnectionAddOnResult. Any exception during start yields null, and no session editor is
 * offered.
 */
using System;
using System.Diagnostics;
using Daldevel.RemoteDesktopManager.Business;

namespace RemoteDesktopManager.AddOn
{
    public sealed class AnyDeskAddOnConnector : BaseSessionAddOnOptionalConnector
    {
        public override ExternalConnectionAddOnResult ConnectExternal(string parameters, Connection session)
        {
            ProcessArgumentBuilder arguments = new ProcessArgumentBuilder(string.Empty);
            ProcessStartInfo info = new ProcessStartInfo();

            arguments.AddValue(session.AddOn.Host);

            // Password mode applies only when the stored password is neither null nor empty;
            // otherwise only the host is passed.
            bool usePassword = !string.IsNullOrEmpty(session.AddOn.Password);

            if (usePassword)
            {
                arguments.AddValue("--with-password");
                // Writing to standard input requires RedirectStandardInput, and .NET allows that
                // only when UseShellExecute is false.
                info.RedirectStandardInput = true;
                info.UseShellExecute = false;
            }
            info.Arguments = arguments.ToString();

            info.FileName = "anydesk";
            try
            {
                Process process = Process.Start(info);
                // Writes the password only if a process object came back and is still running;
                // otherwise the result is returned without writing.
                if (process != null && !process.HasExited && usePassword)
                {
                    process.StandardInput.WriteLine(session.AddOn.Password);
                    process.StandardInput.Flush();
                    // Closing the input stream after flushing ends the input, so the client does
                    // not wait for more.
                    process.StandardInput.Close();
                }
                return new ExternalConnectionAddOnResult(process);
            }
            catch (Exception)
            {
                // Any failure to start or to write gives null instead of a result object.
                return null;
            }
        }

        public override ISessionEditorUserControl CreateEditor()
        {
            // Returns no editor control for this connector.
            return null;
        }
    }
}
