using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;

using Services.Helpers;

namespace Daldevel.RemoteDesktopManager.Managers
{
    public class WindowManager
    {
        public static bool IsSupported()
        {
            try
            {
                return TerminalHelper.GetCommandPaths("xdotool").Length > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static void FocusWindow(int wid)
        {
            RunXdotool("windowactivate", $"--sync {wid}");
        }

        public static void SendFocusPreviousWindow()
        {
            // Alt+Tab with a 400 ms delay between keystrokes.
            SendKey(new[] { VirtualKeyCode.MENU, VirtualKeyCode.TAB }, 400);
        }

        public static int[] FindWindowsByTitle(string title)
        {
            // The title is passed as one double-quoted argument so spaces and quotes in it reach
            // xdotool intact.
            var searchResult = RunXdotool("search", "--name --onlyvisible " + QuoteArgument(title));
            var wids = searchResult.Split('\n');
            var outwids = new List<int>();
            // Lines that fail to parse, such as the trailing empty line after the last newline,
            // are left out.
            foreach (var wid in wids)
            {
                if (int.TryParse(wid, out var widint))
                {
                    outwids.Add(widint);
                }
            }

            return outwids.ToArray();
        }

        public static void SendText(string text)
        {
            foreach (char c in text)
            {
                SendChar(c);
            }
        }
        
        /// <summary>
        /// Keys are joined with "+" and pressed as one chord; codes with no mapping are dropped, so
        /// an unmapped key silently shrinks the combination.
        /// </summary>
        public static void SendKey(VirtualKeyCode[] keyCodes, int delay = 100)
        {
            var keyCodeslist = VirtualKeyCodeToXdotoolValue(keyCodes);

            var keyCombination = string.Join("+", keyCodeslist);
            
            RunXdotool("key", $"--delay {delay} {keyCombination}");
        }

        public static void SendChar(char c) {
            // Each UTF-16 code unit becomes a hex keysym such as "U0041" for 'A'; a surrogate pair
            // is sent as two separate units.
            var charToUnicode = ((int)c).ToString("X4");
            // The option sits in the command string so it comes before the key name on the command
            // line.
            RunXdotool("key --clearmodifiers", "U" + charToUnicode);
        }
        private static string[] VirtualKeyCodeToXdotoolValue(params VirtualKeyCode[] keyCodes)
        {
            var xdotoolKeyCodes = new List<string>();

            foreach (VirtualKeyCode keyCode in keyCodes)
            {
                switch (keyCode)
                {
                    case VirtualKeyCode.MENU:
                        xdotoolKeyCodes.Add("alt");
                        break;
                    case VirtualKeyCode.CONTROL:
                        xdotoolKeyCodes.Add("ctrl");
                        break;
                    case VirtualKeyCode.DELETE:
                        xdotoolKeyCodes.Add("Delete");
                        break;
                    case VirtualKeyCode.TAB:
                        xdotoolKeyCodes.Add("Tab");
                        break;
                    case VirtualKeyCode.RETURN:
                        xdotoolKeyCodes.Add("Return");
                        break;
                }
            }

            return xdotoolKeyCodes.ToArray();
        }

        /// <summary>
        /// Backslashes before a quote are doubled and the quote escaped; trailing backslashes are
        /// doubled so they cannot escape the closing quote. Example: a\"b becomes "a\\\"b".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            var escaped = Regex.Replace(value ?? string.Empty, @"(\\*)""", @"$1$1\""");
            escaped = Regex.Replace(escaped, @"(\\+)$", "$1$1");

            return "\"" + escaped + "\"";
        }

        private static string RunXdotool(string command, string arguments = null)
        {
            // Output is read to the end before waiting, so a full stdout pipe cannot block the
            // child. Returns null if no process started.
            var process = Process.Start(new ProcessStartInfo("xdotool")
            {
                UseShellExecute = false,
                Arguments = command + " " + (arguments ?? string.Empty),
                RedirectStandardOutput = true,
                CreateNoWindow = true
            });

            var res = process?.StandardOutput.ReadToEnd();

            process?.WaitForExit();

            return res;
        }
    }
}
