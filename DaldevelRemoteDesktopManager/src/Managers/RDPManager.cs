using System.Globalization;
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.RDPClient;

namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Conversions between RDP settings and the numbers of .rdp files, and keyboard layouts.
    /// </summary>
    public static class RDPManager
    {
        /// <summary>
        /// Keyboard layout identifiers (KLID, 8 hex digits) and their names.
        /// </summary>
        private static readonly Dictionary<string, string> KeyboardLayouts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["00000409"] = "English (United States)",
            ["00000809"] = "English (United Kingdom)",
            ["00001009"] = "Canadian French",
            ["0000040C"] = "French",
            ["00000407"] = "German",
            ["0000040A"] = "Spanish",
            ["00000410"] = "Italian",
            ["00000816"] = "Portuguese",
            ["00000419"] = "Russian",
            ["00000411"] = "Japanese",
        };

        /// <summary>
        /// The credential target of a remote desktop host, as the RDP client looks it up.
        /// </summary>
        public static string BuildCredentialTarget(string host)
        {
            return "TERMSRV/" + host;
        }

        public static AuthentificationLevel GetAuthentificationLevel(uint authentificationLevel) => (AuthentificationLevel)authentificationLevel;

        public static uint GetAuthentificationLevelIntValue(AuthentificationLevel authentificationLevel) => (uint)authentificationLevel;

        public static int GetColorIntValue(ScreenColor color) => (int)color;

        public static int GetKeyboardHookIntValue(KeyboardHook hook) => (int)hook;

        public static SoundHook GetSoundHook(int value) => (SoundHook)value;

        public static int GetSoundHookIntValue(SoundHook hook) => (int)hook;

        /// <summary>
        /// The known layouts, one row each: ID (the KLID) and Name.
        /// </summary>
        public static Core.DataTable GetKeyboardLayoutDataTable()
        {
            var table = new Core.DataTable();
            table.Columns.Add("ID", typeof(string));
            table.Columns.Add("Name", typeof(string));
            foreach (var layout in KeyboardLayouts)
            {
                table.Rows.Add(layout.Key, layout.Value);
            }

            return table;
        }

        /// <summary>
        /// The layout's number (its KLID read as hex); 0 when it is not a KLID.
        /// </summary>
        public static int GetKeyboardLayoutId(string layoutID)
        {
            return int.TryParse(layoutID, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int id) ? id : 0;
        }

        /// <summary>
        /// The layout's name; empty when it is not known.
        /// </summary>
        public static string GetKeyboardLayoutName(string layoutID)
        {
            return layoutID != null && KeyboardLayouts.TryGetValue(layoutID, out var name) ? name : string.Empty;
        }

        /// <summary>
        /// The Windows client's plug-in DLLs; FreeRDP loads none.
        /// </summary>
        public static string GetRdpPluginDlls()
        {
            return string.Empty;
        }

        /// <summary>
        /// Routing an entry through a Daldevel Gateway needs the gateway server, which cannot be
        /// reached: the entry stays as it is and the failure is logged.
        /// </summary>
        public static void InjectGateway(Connection connection, string gatewayId)
        {
            LogManager.LogSilentError(new InvalidOperationException("The Daldevel Gateway " + gatewayId + " cannot be reached."), true);
        }

        public static Core.ClientSpec ToClientProtocolSpec(RDPClientSpec clientSpec)
        {
            switch (clientSpec)
            {
                case RDPClientSpec.FreeRDP:
                    return Core.ClientSpec.FreeRDP;
                default:
                    throw new ArgumentOutOfRangeException(nameof(clientSpec));
            }
        }
    }
}
