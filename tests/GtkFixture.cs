using System.Collections.Concurrent;
using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.UI;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the program's bootstrap and a GTK main loop on a thread of its own, once for all tests.
    /// </summary>
    public static class Gui
    {
        private static readonly Lazy<GtkUIService> started = new Lazy<GtkUIService>(Start);

        // Work for the GTK thread, which polls it; no GLib source is made from another thread.
        private static readonly ConcurrentQueue<System.Action> work = new ConcurrentQueue<System.Action>();

        public static GtkUIService UIService => started.Value;

        public static Thread GtkThread { get; private set; }

        /// <summary>
        /// Runs function on the GTK thread and returns its result.
        /// </summary>
        public static T Run<T>(Func<T> function)
        {
            _ = started.Value;
            T result = default;
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Enqueue(() =>
                {
                    try { result = function(); }
                    catch (Exception ex) { error = ex; }
                    finally { done.Set(); }
                });
                Assert.True(done.Wait(TimeSpan.FromSeconds(30)), "the GTK thread did not answer");
            }

            if (error != null)
            {
                throw new Exception("on the GTK thread", error);
            }

            return result;
        }

        public static void Run(System.Action action) => Run(() => { action(); return true; });

        /// <summary>
        /// Lets the GTK thread handle what is pending, for up to timeout, until condition holds.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int timeoutMs = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                if (Run(condition))
                {
                    return true;
                }

                Thread.Sleep(50);
            }

            return false;
        }

        /// <summary>
        /// Activates the main window's menu item at the path of labels (mnemonic underscores left
        /// out), on the GTK thread, as a click would.
        /// </summary>
        public static void ClickMenu(Daldevel.RemoteDesktopManager.UI.MainWindow window, params string[] path)
        {
            Run(() => FindMenuItem(window, path).Activate());
        }

        /// <summary>
        /// Clicks the menu item from the main loop, not from the test's work, so that the dialogs
        /// it opens can be answered.
        /// </summary>
        public static void ClickMenuLater(Daldevel.RemoteDesktopManager.UI.MainWindow window, params string[] path)
        {
            Run(() => GLib.Idle.Add(() =>
            {
                FindMenuItem(window, path).Activate();
                return false;
            }));
        }

        /// <summary>
        /// The main window's menu item at the path of labels (mnemonic underscores left out); on
        /// the GTK thread.
        /// </summary>
        public static Gtk.MenuItem FindMenuItem(Daldevel.RemoteDesktopManager.UI.MainWindow window, string[] path)
        {
            Gtk.MenuShell shell = window.MenuBar;
            Gtk.MenuItem item = null;
            foreach (var label in path)
            {
                item = shell.Children.OfType<Gtk.MenuItem>().First(i => (i.Label ?? string.Empty).Replace("_", string.Empty) == label);
                shell = item.Submenu as Gtk.MenuShell;
            }

            return item;
        }

        private static GtkUIService Start()
        {
            GtkUIService service = null;
            using (var ready = new ManualResetEventSlim())
            {
                GtkThread = new Thread(() =>
                {
                    Gtk.Application.Init();
                    service = Program.Bootstrap();
                    ThreadManager.ThreadTool = new GtkThreadTool(ThreadManager.ThreadTool);
                    GLib.Timeout.Add(10, () =>
                    {
                        ready.Set();
                        while (work.TryDequeue(out var action))
                        {
                            action();
                        }

                        return true;
                    });
                    Gtk.Application.Run();
                }) { IsBackground = true, Name = "GTK" };
                GtkThread.Start();
                ready.Wait();
            }

            return service;
        }

        /// <summary>
        /// The program's tool takes the process's first thread for the GTK one; here GTK runs on
        /// a thread of its own.
        /// </summary>
        private class GtkThreadTool : ThreadManager.IThreadTool
        {
            private readonly ThreadManager.IThreadTool previous;

            public GtkThreadTool(ThreadManager.IThreadTool previous) => this.previous = previous;

            public bool IsMain => Thread.CurrentThread == GtkThread;

            public void DoInvokeOnMainThread(System.Action action) => previous.DoInvokeOnMainThread(action);

            public void DoBeginInvokeOnMainThread(System.Action action) => previous.DoBeginInvokeOnMainThread(action);
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Lets the compiler emit a module initializer on net48, which lacks this attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Tests
{
    internal static class TestStart
    {
        /// <summary>
        /// The program's bootstrap runs before any test, as it does before anything else in the
        /// program (managers resolve their services when first touched).
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Start() => _ = Gui.UIService;
    }
}
