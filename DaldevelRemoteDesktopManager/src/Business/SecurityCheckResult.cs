namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The answer of a permission check.
    /// </summary>
    public class SecurityCheckResult
    {
        public SecurityCheckResult(bool result)
        {
            Result = result;
        }

        public bool Result { get; }
    }
}
