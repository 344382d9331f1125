/*
 * Carries the settings handed to a connection editor: the Connection being edited, its edit mode
 * and method, and flags for new, template, local template and credential or private-key modes.
 * ShowSidebar and ShowGeneralTab default to true, and every other flag starts false.
 */
using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Data;

namespace Daldevel.RemoteDesktopManager.Services
{
    public class ConnectionEditorParameters : IConnectionEditorParameters
    {
        public bool CanChangeType { get; set; }

        public Connection Connection { get; set; }

        public ConnectionEditMode ConnectionEditMode { get; set; }

        public Daldevel.RemoteDesktopManager.ConnectionEditMethod ConnectionEditMethod { get; set; }

        public bool IsMyDefaultPrivateKeyMode { get; set; }

        public bool IsNew { get; set; }
        public bool IsMyDefaultCredentialsMode { get; set; }

        public bool IsMyPrivilegedCredentialsMode { get; set; }

        public bool IsTemplate { get; set; }

        public bool LocalTemplate { get; set; }

        public bool ShowSidebar { get; set; } = true;

        public bool ShowGeneralTab { get; set; } = true;
    }
}
