using Daldevel.Drawing;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// The application's own icons.
    /// </summary>
    public abstract partial class ApplicationDescriptor
    {
        public virtual Image ApplicationSmall => ImageResources.ApplicationRDMSmall;

        public virtual Image DashboardApplicationLarge => ImageResources.DashboardRDMLarge;
    }
}
