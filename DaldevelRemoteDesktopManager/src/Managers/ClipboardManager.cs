namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Puts text on the desktop clipboard (the GTK CLIPBOARD selection), on the GTK thread.
    /// </summary>
    public static class ClipboardManager
    {
        private const int ClearDelay = 30000;

        /// <summary>
        /// Copies the text. A sensitive text is not written to the log; with clearAfterDelay the
        /// clipboard is emptied after 30 s unless something else was copied meanwhile.
        /// </summary>
        public static void Copy(string text, bool isSensitive, bool clearAfterDelay)
        {
            text = text ?? string.Empty;
            ThreadManager.Invoke(() => GetClipboard().Text = text);
            LogManager.LogDebug(isSensitive ? "Copied to clipboard" : "Copied to clipboard: " + text);

            if (clearAfterDelay)
            {
                Task.Delay(ClearDelay).ContinueWith(_ => ThreadManager.Invoke(() =>
                {
                    var clipboard = GetClipboard();
                    if (clipboard.WaitForText() == text)
                    {
                        clipboard.Text = string.Empty;
                    }
                }));
            }
        }

        /// <summary>
        /// The clipboard's text, read on the GTK thread; null when it holds none.
        /// </summary>
        public static string GetText()
        {
            return ThreadManager.InvokeAndReturn(() => GetClipboard().WaitForText());
        }

        private static Gtk.Clipboard GetClipboard()
        {
            return Gtk.Clipboard.Get(Gdk.Atom.Intern("CLIPBOARD", false));
        }
    }
}
