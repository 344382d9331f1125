namespace Daldevel.RemoteDesktopManager
{
    /// <summary>
    /// What the running application is: its name, kind and links.
    /// </summary>
    public abstract partial class ApplicationDescriptor
    {
        public abstract string ApplicationName { get; }

        public abstract ApplicationType ApplicationType { get; }

        /// <summary>
        /// The tag of the program's links to its web site.
        /// </summary>
        public abstract string TrackingCode { get; }
    }

    /// <summary>
    /// This program.
    /// </summary>
    public class RemoteDesktopManagerDescriptor : ApplicationDescriptor
    {
        public override string ApplicationName => "Daldevel Remote Desktop Manager";

        public override ApplicationType ApplicationType => ApplicationType.RemoteDesktopManager;

        public override string TrackingCode => "rdm-linux";
    }

    /// <summary>
    /// The applications that share the business layer.
    /// </summary>
    public enum ApplicationType
    {
        RemoteDesktopManager,
        Agent,
        HubImporter,
    }
}
