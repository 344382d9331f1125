using Daldevel.RemoteDesktopManager.Business.Connectors.Results;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business
{
    /// <summary>
    /// Describes one kind of synchronizer: its type and how it reads its source into entry
    /// changes (the actions of a SyncConnectionResult).
    /// </summary>
    public abstract class SyncTypeDescriptor : BaseConnectionTypeDescriptor
    {
        public abstract SyncConnectionType ConnectionType { get; }

        public override object TypeValue => ConnectionType;

        public override string TypeID => SyncTypeManager.GetTypeID(ConnectionType, SubType);

        public override ImagePaletteType ImagePaletteType => ImagePaletteType.Sync;

        /// <summary>
        /// False when the entries it makes from templates cannot use template groups.
        /// </summary>
        public virtual bool SupportTemplateGroup => false;

        /// <summary>
        /// Reads the synchronizer's source for the synchronizer entry and adds its changes to
        /// result as actions, completing the result's task.
        /// </summary>
        public abstract void Sync(SyncConnectionResult result, Connection connection);
    }
}
