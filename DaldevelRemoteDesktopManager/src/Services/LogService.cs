using System;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>Manages the logs</summary>
    public class LogService
    {
        /// <summary>
        ///     Handles an <b>Action</b> and any exception that may come up, logging the exception.
        /// </summary>
        /// <param name="action">The <b>Action</b> to call.</param>
        public void HandleAction(Action action)
        {
            // Every exception type is caught and handed to LogManager, so the caller never sees a
            // failure from action.
            try
            {
                action();
            }
            catch (Exception exception)
            {
                LogManager.HandleException(exception);
            }
        }

        /// <summary>
        ///     Handles an <b>Exception</b>, logging important information to the error message.
        /// </summary>
        /// <param name="exception">The <b>Exception</b> being handled.</param>
        public void HandleException(Exception exception)
        {
            LogManager.HandleException(exception);
        }
    }
}
