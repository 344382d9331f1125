using System.Net;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// The answer of a conditional web read: the status, and for a changed resource its date and
    /// content.
    /// </summary>
    public class ModifiedSinceResponse
    {
        public HttpStatusCode StatusCode { get; set; }

        public DateTime LastModified { get; set; }

        public byte[] ByteArray { get; set; }
    }
}
