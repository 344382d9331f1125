using System.Net;
using System.Text;

namespace Tests
{
    /// <summary>
    /// Answers GET requests on 127.0.0.1 by path with a status and JSON body (Respond, when set, first may
    /// answer otherwise); records the URLs and AUTHTOKEN headers.
    /// </summary>
    internal class LoopbackServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        public LoopbackServer()
        {
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; }

        public Dictionary<string, (int, string)> Answers { get; } = new Dictionary<string, (int, string)>();

        public List<string> Requests { get; } = new List<string>();

        public List<string> Tokens { get; } = new List<string>();

    public Func<HttpListenerRequest, (int, string)?> Respond { get; set; }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                Requests.Add(context.Request.Url.PathAndQuery);
                Tokens.Add(context.Request.Headers["AUTHTOKEN"]);
                var (status, body) = Respond?.Invoke(context.Request) ?? (Answers.TryGetValue(context.Request.Url.AbsolutePath, out var answer) ? answer : (404, "{}"));
                var bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
