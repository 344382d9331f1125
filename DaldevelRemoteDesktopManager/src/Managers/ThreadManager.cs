namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Runs work on the UI thread through the tool the program hands it at start.
    /// </summary>
    public static partial class ThreadManager
    {
        public interface IThreadTool
        {
            bool IsMain { get; }

            void DoInvokeOnMainThread(Action action);

            void DoBeginInvokeOnMainThread(Action action);
        }

        public static IThreadTool ThreadTool { get; set; }

        /// <summary>
        /// Runs the action on the UI thread and waits for it; inline when already there.
        /// </summary>
        public static void Invoke(Action action)
        {
            if (ThreadTool == null || ThreadTool.IsMain)
            {
                action();
                return;
            }

            ThreadTool.DoInvokeOnMainThread(action);
        }

        public static T InvokeAndReturn<T>(Func<T> function)
        {
            T result = default;
            Invoke(() => result = function());
            return result;
        }
    }
}
