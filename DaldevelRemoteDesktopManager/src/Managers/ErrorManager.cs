using System.Data.SqlClient;
using System.Text;
using Daldevel.RemoteDesktopManager.Kernel;
using Daldevel.RemoteDesktopManager.Properties;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Finds exceptions of a kind in an exception chain, and reports errors to the log and the user.
    /// </summary>
    public static class ErrorManager
    {
        /// <summary>
        /// SQL Server error numbers of a lost or refused connection (timeout, network and login
        /// failures).
        /// </summary>
        private static readonly int[] sqlConnectionErrorNumbers = { -2, -1, 2, 53, 233, 4060, 10053, 10054, 10060, 10061, 11001, 18456, 40613 };

        /// <summary>
        /// The first exception of type T in the chain (inner exceptions, and those of an
        /// AggregateException) whose message holds one of the messages, or any T when none is given.
        /// </summary>
        public static T AsException<T>(Exception exception, params string[] messages) where T : Exception
        {
            return Chain(exception).OfType<T>().FirstOrDefault(e => messages == null || messages.Length == 0
                || messages.Any(m => e.Message.IndexOf(m, StringComparison.OrdinalIgnoreCase) >= 0));
        }

        public static bool IsException<T>(Exception exception, params string[] messages) where T : Exception
        {
            return AsException<T>(exception, messages) != null;
        }

        public static bool IsSQLException(Exception exception, params string[] messages)
        {
            return IsException<SqlException>(exception, messages);
        }

        /// <summary>
        /// True when a SqlException in the chain has one of the error numbers (any, when none).
        /// </summary>
        public static bool IsSQLException(Exception exception, params int[] errorCodes)
        {
            return Chain(exception).OfType<SqlException>().Any(e => errorCodes == null || errorCodes.Length == 0 || errorCodes.Contains(e.Number));
        }

        public static bool IsSqlConnectionTypeException(Exception exception)
        {
            return IsSQLException(exception, sqlConnectionErrorNumbers);
        }

        /// <summary>
        /// Logs the exception and shows its message; false when there is no exception.
        /// </summary>
        public static bool HandleError(Exception exception)
        {
            if (exception == null)
            {
                return false;
            }

            LogManager.LogSilentError(exception);
            UIService.ShowErrorMessage(string.Format(MsgResources.AnErrorOccurredX, exception.Message));
            return true;
        }

        /// <summary>
        /// The text of an error report: the content, the details, and with includeDiagnostic the
        /// program version, system and memory.
        /// </summary>
        public static string GetErrorReportContent(string content, bool includeDiagnostic, string details = null)
        {
            var text = new StringBuilder();
            text.AppendLine(content);
            if (!string.IsNullOrEmpty(details))
            {
                text.AppendLine();
                text.AppendLine("Details:");
                text.AppendLine(details);
            }

            if (includeDiagnostic)
            {
                text.AppendLine();
                text.AppendLine("Diagnostic:");
                text.AppendLine("Application: " + ApplicationManager.ApplicationName + " " + ApplicationManager.Version);
                text.AppendLine("Operating system: " + Environment.OSVersion);
                text.AppendLine("Runtime: " + SystemManager.DotNetRunTime + " (" + Environment.Version + ")");
                text.AppendLine("Memory: " + ApplicationManager.MemoryUsageText);
                text.AppendLine("Date: " + DateTime.Now.ToString("u"));
            }

            return text.ToString();
        }

        private static IEnumerable<Exception> Chain(Exception exception)
        {
            if (exception == null)
            {
                yield break;
            }

            yield return exception;
            if (exception is AggregateException aggregate)
            {
                foreach (var inner in aggregate.InnerExceptions.SelectMany(Chain))
                {
                    yield return inner;
                }
            }
            else
            {
                foreach (var inner in Chain(exception.InnerException))
                {
                    yield return inner;
                }
            }
        }
    }
}
