using System.Diagnostics;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Base of the session add-ons that start an external client from their parameters.
    /// </summary>
    public abstract class BaseSessionAddOnOptional : BaseAddOnOptional
    {
        public abstract ConnectionCategory ConnectionCategory { get; }

        public virtual bool SupportCredentialRepository => false;

        public abstract Process ConnectExternal(string parameters);

        /// <summary>
        /// Starts the client of the add-on entry session; add-ons that read more of the entry than
        /// its parameters override it.
        /// </summary>
        public virtual Process ConnectExternal(string parameters, Connection session) => ConnectExternal(parameters);

        public abstract ISessionEditorUserControl CreateEditor();
    }
}
