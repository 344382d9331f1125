using System.ComponentModel;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// An add-on entry's data: the host and password some add-ons read directly, and the add-on's
    /// own parameter XML.
    /// </summary>
    public class AddOnConnection
    {
        [DefaultValue(null)]
        public string Host { get; set; }

        [DefaultValue(null)]
        public string Password { get; set; }

        [DefaultValue(null)]
        public string Parameters { get; set; }
    }
}
