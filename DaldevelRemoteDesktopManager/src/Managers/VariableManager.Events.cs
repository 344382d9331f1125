namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Expansion of environment variables in texts.
    /// </summary>
    public static partial class VariableManager
    {
        /// <summary>
        /// Replaces %NAME% environment variables and a leading ~ (the user's home).
        /// </summary>
        public static string ExpandVariables(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            if (text == "~" || text.StartsWith("~/"))
            {
                text = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + text.Substring(1);
            }

            return Environment.ExpandEnvironmentVariables(text);
        }
    }
}
