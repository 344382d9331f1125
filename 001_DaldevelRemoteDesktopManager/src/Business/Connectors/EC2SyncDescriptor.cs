using Core;
using Daldevel.RemoteDesktopManager.Business.Connectors.Results;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.Connectors
{
    /// <summary>
    /// The Amazon EC2 synchronizer. Listing instances through the AWS SDK is not part of this
    /// build yet: a run ends as failed with no actions, so nothing is changed.
    /// </summary>
    public class EC2SyncDescriptor : SyncTypeDescriptor
    {
        public override SyncConnectionType ConnectionType => SyncConnectionType.AmazonEC2;

        public override string Name => "Amazon EC2";

        public override string SvgName => "AmazonEC2";

        public override void Sync(SyncConnectionResult result, Connection connection)
        {
            LogManager.LogInfo("The Amazon EC2 synchronizer is not available in this build.");
            result.Complete(TaskResult.Failed);
        }
    }
}
