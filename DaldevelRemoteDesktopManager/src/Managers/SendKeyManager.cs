using System.Text.RegularExpressions;
using Daldevel.RemoteDesktopManager.Business;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Types a macro into the focused window (X11, through WindowManager/xdotool).
    /// </summary>
    public static class SendKeyManager
    {
        private static readonly Regex Command = new Regex(@"\{(ENTER|TAB|DELAY\s+(\d+))\}", RegexOptions.IgnoreCase);

        /// <summary>
        /// Replaces the entry's $VARIABLES$ ($PASSWORD$ only when allowPassword), then types the
        /// text one character at a time with delay ms between characters; {ENTER} and {TAB} press
        /// that key and wait commandDelay ms, {DELAY n} waits n ms.
        /// </summary>
        public static void Send(string macro, int delay, int commandDelay, Connection connection, bool allowPassword)
        {
            if (string.IsNullOrEmpty(macro))
            {
                return;
            }

            if (!allowPassword)
            {
                macro = Regex.Replace(macro, @"\$PASSWORD\$", string.Empty, RegexOptions.IgnoreCase);
            }

            string text = VariableManager.ReplaceVariables(macro, connection);
            int position = 0;
            foreach (Match match in Command.Matches(text))
            {
                Type(text.Substring(position, match.Index - position), delay);
                position = match.Index + match.Length;

                string name = match.Groups[1].Value.ToUpperInvariant();
                if (name == "ENTER")
                {
                    WindowManager.SendKey(new[] { VirtualKeyCode.RETURN });
                    Thread.Sleep(Math.Max(commandDelay, 0));
                }
                else if (name == "TAB")
                {
                    WindowManager.SendKey(new[] { VirtualKeyCode.TAB });
                    Thread.Sleep(Math.Max(commandDelay, 0));
                }
                else
                {
                    Thread.Sleep(int.Parse(match.Groups[2].Value));
                }
            }

            Type(text.Substring(position), delay);
        }

        private static void Type(string text, int delay)
        {
            foreach (char c in text)
            {
                WindowManager.SendChar(c);
                if (delay > 0)
                {
                    Thread.Sleep(delay);
                }
            }
        }
    }
}
