namespace Daldevel.RemoteDesktopManager.Kernel
{
    /// <summary>
    /// The embedded session views; none here, since every session has its own window.
    /// </summary>
    public static partial class EmbeddedViewService
    {
        public static IEnumerable<IEmbeddedConnectionConnected> EmbeddedConnectionsConnected => new IEmbeddedConnectionConnected[0];

        public static bool HasOpenedConnections() => ConnectionCount > 0;
    }
}
