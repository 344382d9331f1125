using System.Net.Sockets;
using System.Text;
using Mono.Unix;

namespace Daldevel.RemoteDesktopManager.Client.RPC
{
    /// <summary>
    /// The program's single-instance channel: a Unix socket in the user's runtime folder. The
    /// running instance listens; a second start hands its arguments over and ends.
    /// </summary>
    public static class RDMCommunicator
    {
        private static Socket listener;

        /// <summary>
        /// The socket's path; a setting for tests.
        /// </summary>
        public static string SocketPath { get; set; } = Path.Combine(
            Environment.GetEnvironmentVariable("XDG_RUNTIME_DIR") ?? Path.GetTempPath(),
            $"DaldevelRemoteDesktopManager-{Environment.UserName}.socket");

        /// <summary>
        /// True when another instance answers on the channel.
        /// </summary>
        public static bool IsOtherInstanceRunning
        {
            get
            {
                try
                {
                    using (Connect())
                    {
                        return true;
                    }
                }
                catch (SocketException)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Sends the arguments to the running instance, one per line.
        /// </summary>
        public static void Open(string[] args)
        {
            using (var socket = Connect())
            {
                socket.Send(Encoding.UTF8.GetBytes(string.Join("\n", args ?? new string[0])));
                socket.Shutdown(SocketShutdown.Send);
            }
        }

        /// <summary>
        /// Listens on the channel; each hand-over's arguments go to received, on a worker thread.
        /// </summary>
        public static void StartListening(Action<string[]> received)
        {
            if (File.Exists(SocketPath))
            {
                File.Delete(SocketPath);
            }

            listener = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.Unspecified);
            listener.Bind(new UnixEndPoint(SocketPath));
            listener.Listen(4);
            new Thread(() =>
            {
                while (true)
                {
                    Socket client;
                    try
                    {
                        client = listener.Accept();
                    }
                    catch (ObjectDisposedException)
                    {
                        return;
                    }
                    catch (SocketException)
                    {
                        return;
                    }

                    using (client)
                    using (var reader = new StreamReader(new NetworkStream(client), Encoding.UTF8))
                    {
                        var text = reader.ReadToEnd();
                        received(text.Length == 0 ? new string[0] : text.Split('\n'));
                    }
                }
            }) { IsBackground = true, Name = nameof(RDMCommunicator) }.Start();
        }

        public static void StopListening()
        {
            listener?.Close();
            listener = null;
            if (File.Exists(SocketPath))
            {
                File.Delete(SocketPath);
            }
        }

        private static Socket Connect()
        {
            var socket = new Socket(AddressFamily.Unix, SocketType.Stream, ProtocolType.Unspecified);
            try
            {
                socket.Connect(new UnixEndPoint(SocketPath));
                return socket;
            }
            catch
            {
                socket.Dispose();
                throw;
            }
        }
    }
}
