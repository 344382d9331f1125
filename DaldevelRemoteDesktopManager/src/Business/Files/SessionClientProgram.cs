using System.Diagnostics;
using System.Text;

namespace Daldevel.RemoteDesktopManager.Business.Files
{
    /// <summary>
    /// The client program a session runs (xfreerdp, ssh in a terminal, a VNC viewer, xdg-open):
    /// its file name, its arguments and, for viewers that read it there, the text for its input;
    /// or the code that starts it (an add-on's ConnectExternal, WebBrowserManager.OpenExternal).
    /// </summary>
    public class SessionClientProgram
    {
        private readonly Func<Process> start;

        public SessionClientProgram(string fileName, params string[] arguments)
        {
            FileName = fileName;
            Arguments = arguments;
        }

        /// <summary>
        /// A client that start runs; start gives null when it started nothing.
        /// </summary>
        public SessionClientProgram(string fileName, Func<Process> start) : this(fileName)
        {
            this.start = start;
        }

        public string FileName { get; }

        public string[] Arguments { get; }

        /// <summary>
        /// Written to the program's input once started (e.g. the VNC password for -autopass).
        /// </summary>
        public string StandardInput { get; set; }

        /// <summary>
        /// The arguments as one command line, each quoted when it holds spaces or quotes.
        /// </summary>
        public string CommandLine => string.Join(" ", Arguments.Select(Quote));

        /// <summary>
        /// Starts the program from the PATH; a missing program throws Win32Exception.
        /// </summary>
        public Process Start()
        {
            if (start != null)
            {
                return start();
            }

            var startInfo = new ProcessStartInfo(FileName, CommandLine)
            {
                UseShellExecute = false,
                RedirectStandardInput = StandardInput != null,
            };
            Process process = Process.Start(startInfo);
            if (StandardInput != null)
            {
                process.StandardInput.WriteLine(StandardInput);
                process.StandardInput.Close();
            }

            return process;
        }

        private static string Quote(string argument)
        {
            if (argument.Length > 0 && argument.IndexOfAny(new[] { ' ', '\t', '"', '\\', '\'' }) < 0)
            {
                return argument;
            }

            var quoted = new StringBuilder("\"");
            foreach (char c in argument)
            {
                if (c == '"' || c == '\\')
                {
                    quoted.Append('\\');
                }

                quoted.Append(c);
            }

            return quoted.Append('"').ToString();
        }
    }
}
