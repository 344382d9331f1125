using Daldevel.RemoteDesktopManager.Kernel;
using Image = Daldevel.Drawing.Image;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// An open session shown in an embedded view of the main window, with its title, start time
    /// and the icons of its type.
    /// </summary>
    public class OpenedConnectionEmbedded : OpenedConnection
    {
        private readonly Func<ConnectionType, string, Image> getSmallImage;
        private readonly Func<ConnectionType, string, Image> getLargeImage;

        public OpenedConnectionEmbedded(Guid connectionID, ConnectionType connectionType, string connectionSubType, string title, OpenedMode mode, DateTime startTime,
            IEmbeddedConnectionConnected view, Func<ConnectionType, string, Image> getSmallImage, Func<ConnectionType, string, Image> getLargeImage)
        {
            ConnectionID = connectionID;
            ConnectionType = connectionType;
            ConnectionSubType = connectionSubType;
            Title = title;
            Mode = mode;
            StartTime = startTime;
            View = view;
            this.getSmallImage = getSmallImage;
            this.getLargeImage = getLargeImage;
        }

        public ConnectionType ConnectionType { get; }

        public string ConnectionSubType { get; }

        public string Title { get; }

        public OpenedMode Mode { get; }

        public DateTime StartTime { get; }

        public IEmbeddedConnectionConnected View { get; }

        public Image SmallImage => getSmallImage(ConnectionType, ConnectionSubType);

        public Image LargeImage => getLargeImage(ConnectionType, ConnectionSubType);
    }
}
