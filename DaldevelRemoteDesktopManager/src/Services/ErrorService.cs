/*
 * Wraps the static ErrorManager so that exception inspection, exception conversion and
 * error-report text can be reached through IErrorService. Each member passes its arguments
 * straight through and returns the manager's result, and the class holds no state.
 */
using System;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class ErrorService : IErrorService
    {
        public string ServiceName => "ErrorService";

        /// <summary>
        /// The T : Exception constraint matches the manager's generic method, so the caller's T is
        /// forwarded as is and the result is typed as that exception.
        /// </summary>
        public T AsException<T>(Exception exception, params string[] messages) where T : Exception
        {
            return ErrorManager.AsException<T>(exception, messages);
        }

        /// <summary>
        /// details is optional and defaults to null, which is what the manager receives when a
        /// caller omits it.
        /// </summary>
        public string GetErrorReportContent(string content, bool includeDiagnostic, string details = null)
        {
            return ErrorManager.GetErrorReportContent(content, includeDiagnostic, details);
        }

        public bool HandleError(Exception exception)
        {
            return ErrorManager.HandleError(exception);
        }

        public bool IsException<T> (Exception exception, params string[] messages) where T : Exception
        {
            return ErrorManager.IsException<T>(exception, messages);
        }

        public bool IsSqlConnectionTypeException(Exception exception)
        {
            return ErrorManager.IsSqlConnectionTypeException(exception);
        }

        /// <summary>
        /// The overload is picked by the element type of the trailing arguments. Strings bind here
        /// as message texts, and integers bind to the error-code form below.
        /// </summary>
        public bool IsSQLException(Exception exception, params string[] messages)
        {
            return ErrorManager.IsSQLException(exception, messages);
        }

        public bool IsSQLException(Exception exception, params int[] errorCodes)
        {
            return ErrorManager.IsSQLException(exception, errorCodes);
        }
    }
}
