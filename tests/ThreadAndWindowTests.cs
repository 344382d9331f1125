using Daldevel.RemoteDesktopManager;
using Daldevel.RemoteDesktopManager.Managers;
using Daldevel.RemoteDesktopManager.Services;
using Xunit;

namespace Tests
{
    public class ThreadToolTests
    {
        [Fact]
        public void InvokeRunsOnTheGtkLoopFromAnotherThread()
        {
            _ = Gui.UIService;
            Thread ranOn = null;

            // ThreadTool counts managed thread 1 as the main one, so the calls come from a new thread.
            var result = Task.Run(() =>
            {
                ThreadManager.Invoke(() => ranOn = Thread.CurrentThread);
                return ThreadManager.InvokeAndReturn(() => Thread.CurrentThread);
            }).Result;

            Assert.Same(Gui.GtkThread, ranOn);
            Assert.Same(Gui.GtkThread, result);
        }

        [Fact]
        public void BeginInvokeDoesNotWait()
        {
            _ = Gui.UIService;
            using (var done = new ManualResetEventSlim())
            {
                new ThreadTool().DoBeginInvokeOnMainThread(() => done.Set());
                Assert.True(done.Wait(5000));
            }
        }
    }

    public class WindowManagerTests
    {
        [Fact]
        public void FindsFocusesAndTypesIntoAWindow()
        {
            Assert.True(WindowManager.IsSupported());
            var title = "Typing target " + Guid.NewGuid().ToString("N");
            var activated = false;
            var entry = Gui.Run(() =>
            {
                var window = new Gtk.Window(title);
                var field = new Gtk.Entry();
                field.Activated += (s, e) => activated = true;
                window.Add(field);
                window.ShowAll();
                return field;
            });

            int[] windows = new int[0];
            for (var i = 0; i < 50 && windows.Length == 0; i++)
            {
                Thread.Sleep(100);
                windows = WindowManager.FindWindowsByTitle(title);
            }

            Assert.Single(windows);
            WindowManager.FocusWindow(windows[0]);
            WindowManager.SendText("Hé 1");
            WindowManager.SendKey(new[] { VirtualKeyCode.RETURN });

            Assert.True(Gui.WaitFor(() => activated), "Return did not reach the field");
            Assert.Equal("Hé 1", Gui.Run(() => entry.Text));
            Assert.Empty(WindowManager.FindWindowsByTitle("no window has this title " + Guid.NewGuid()));
        }
    }
}
