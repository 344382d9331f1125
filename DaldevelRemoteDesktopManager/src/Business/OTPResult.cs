namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// A generated one-time password and how its generation went.
    /// </summary>
    public class OTPResult
    {
        public OTPResultStatus Status { get; set; }

        public string Code { get; set; }
    }
}
