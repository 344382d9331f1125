using Daldevel.RemoteDesktopManager.Business;
using Daldevel.RemoteDesktopManager.Data;

namespace Daldevel.RemoteDesktopManager.Services
{
    /// <summary>
    /// Settings handed to the entry editor.
    /// </summary>
    public interface IConnectionEditorParameters
    {
        bool CanChangeType { get; set; }

        Connection Connection { get; set; }

        ConnectionEditMode ConnectionEditMode { get; set; }

        Daldevel.RemoteDesktopManager.ConnectionEditMethod ConnectionEditMethod { get; set; }

        bool IsMyDefaultPrivateKeyMode { get; set; }

        bool IsNew { get; set; }

        bool IsMyDefaultCredentialsMode { get; set; }

        bool IsMyPrivilegedCredentialsMode { get; set; }

        bool IsTemplate { get; set; }

        bool LocalTemplate { get; set; }

        bool ShowSidebar { get; set; }

        bool ShowGeneralTab { get; set; }
    }
}
