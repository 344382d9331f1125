using System.Text;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Builds a process argument string: values joined by spaces after an initial text.
    /// </summary>
    public class ProcessArgumentBuilder
    {
        private readonly StringBuilder builder;

        public ProcessArgumentBuilder(string arguments)
        {
            builder = new StringBuilder(arguments ?? string.Empty);
        }

        /// <summary>
        /// Appends the value as given (quote it first with QuoteString when it may hold spaces).
        /// </summary>
        public void AddValue(string value)
        {
            if (builder.Length > 0)
            {
                builder.Append(' ');
            }
            builder.Append(value);
        }

        /// <summary>
        /// The value in double quotes, with backslashes and quotes escaped, so it stays one argument.
        /// </summary>
        public static string QuoteString(string value)
        {
            return "\"" + (value ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        public override string ToString()
        {
            return builder.ToString();
        }
    }
}
