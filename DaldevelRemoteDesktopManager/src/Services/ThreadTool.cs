using Action = System.Action;
using Daldevel.RemoteDesktopManager.Managers;
using System.Threading;

using Gtk;
using System;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// This marshals work onto the thread that runs the Gtk main loop.
    /// </summary>
    public class ThreadTool : ThreadManager.IThreadTool
    {
        private readonly object invoker = new object();

        /// <summary>
        /// This treats managed thread id 1 as the main thread, so it holds only while the Gtk loop
        /// runs on the process's first thread.
        /// </summary>
        public bool IsMain => Thread.CurrentThread.ManagedThreadId == 1; //Main Thread always 1

        /// <summary>
        /// Invokes an action on the thread that runs the Gtk main loop, and waits until it has been processed.
        /// </summary>
        public void DoInvokeOnMainThread(Action action)
        {
            // The event is never disposed, so each call leaves its wait handle to the finalizer.
            ManualResetEvent ev = new ManualResetEvent(false);
            Gtk.Application.Invoke(delegate
            {
                // If the action throws, Set is never reached and the caller waits forever.
                action();
                ev.Set();
            });
            // Calling this from the main thread itself blocks the loop that would run the action,
            // so it deadlocks.
            ev.WaitOne();
        }

        /// <summary>
        /// Invokes an action, asynchronously, on the thread that runs the Gtk main loop, without waiting.
        /// </summary>
        public void DoBeginInvokeOnMainThread(Action action)
        {
            // Exceptions from the action are raised on the main loop and never reach the caller.
            Gtk.Application.Invoke(delegate
            {
                action();
            });
        }
    }
}
