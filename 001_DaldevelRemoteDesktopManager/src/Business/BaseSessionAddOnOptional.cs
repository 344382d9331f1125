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

        public abstract ISessionEditorUserControl CreateEditor();
    }
}
