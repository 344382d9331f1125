using System.Diagnostics;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The client process an add-on connector started.
    /// </summary>
    public class ExternalConnectionAddOnResult
    {
        public ExternalConnectionAddOnResult(Process process)
        {
            Process = process;
        }

        public Process Process { get; }
    }
}
