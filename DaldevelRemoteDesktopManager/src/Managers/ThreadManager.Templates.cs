namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Running work on the UI thread without waiting, or with its errors only logged.
    /// </summary>
    public static partial class ThreadManager
    {
        /// <summary>
        /// As Invoke; with beginInvoke the call returns at once when not on the UI thread, and
        /// with logErrors an exception of the action is logged instead of thrown.
        /// </summary>
        public static void Invoke(Action action, bool beginInvoke, bool logErrors)
        {
            Action run = action;
            if (logErrors)
            {
                run = () =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception ex)
                    {
                        LogManager.LogSilentError(ex);
                    }
                };
            }

            if (beginInvoke && ThreadTool != null && !ThreadTool.IsMain)
            {
                ThreadTool.DoBeginInvokeOnMainThread(run);
                return;
            }

            Invoke(run);
        }
    }
}
