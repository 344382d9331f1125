using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// The application's purchase page and large icon, shown by the trial notification.
    /// </summary>
    public abstract partial class ApplicationDescriptor
    {
        public virtual string WebSiteBuy => "https://vendor.example/buy.htm";

        public virtual Drawing.Image ApplicationLarge => ImageResources.ApplicationRDMLarge;
    }
}
