using System.Runtime.InteropServices;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Checks a user's password with the system's PAM stack (libpam), answering each password
    /// prompt with the given password.
    /// </summary>
    internal static class PamAuthentication
    {
        private const int PamSuccess = 0;
        private const int PamPromptEchoOff = 1;
        private const int PamPromptEchoOn = 2;

        private delegate int Conversation(int count, IntPtr messages, out IntPtr responses, IntPtr data);

        [StructLayout(LayoutKind.Sequential)]
        private struct PamConv
        {
            public Conversation Conv;
            public IntPtr Data;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct PamMessage
        {
            public int Style;
            public IntPtr Message;
        }

        [DllImport("libpam.so.0")]
        private static extern int pam_start(string service, string user, ref PamConv conversation, out IntPtr handle);

        [DllImport("libpam.so.0")]
        private static extern int pam_authenticate(IntPtr handle, int flags);

        [DllImport("libpam.so.0")]
        private static extern int pam_end(IntPtr handle, int status);

        public static bool Authenticate(string userName, string password)
        {
            if (string.IsNullOrEmpty(userName) || password == null)
            {
                return false;
            }

            Conversation conversation = (int count, IntPtr messages, out IntPtr responses, IntPtr data) =>
            {
                // An array of { char *resp; int resp_retcode; }, freed by PAM.
                var size = IntPtr.Size * 2;
                responses = Marshal.AllocHGlobal(size * count);
                for (var i = 0; i < count; i++)
                {
                    var message = Marshal.PtrToStructure<PamMessage>(Marshal.ReadIntPtr(messages, i * IntPtr.Size));
                    var answer = message.Style == PamPromptEchoOff || message.Style == PamPromptEchoOn ? password : string.Empty;
                    Marshal.WriteIntPtr(responses, i * size, Marshal.StringToHGlobalAnsi(answer));
                    Marshal.WriteIntPtr(responses, i * size + IntPtr.Size, IntPtr.Zero);
                }

                return PamSuccess;
            };

            var pamConv = new PamConv { Conv = conversation };
            try
            {
                if (pam_start("login", userName, ref pamConv, out var handle) != PamSuccess)
                {
                    return false;
                }

                var status = pam_authenticate(handle, 0);
                pam_end(handle, status);
                GC.KeepAlive(conversation);
                return status == PamSuccess;
            }
            catch (DllNotFoundException)
            {
                return false;
            }
        }
    }
}
