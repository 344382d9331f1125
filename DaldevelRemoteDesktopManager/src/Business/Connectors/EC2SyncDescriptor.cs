using Amazon.EC2;
using Amazon.EC2.Model;
using Amazon.Runtime;
using Core;
using Daldevel.RemoteDesktopManager.Business.Connectors.Results;
using Daldevel.RemoteDesktopManager.Managers;

namespace Daldevel.RemoteDesktopManager.Business.Connectors
{
    /// <summary>
    /// The Amazon EC2 synchronizer: lists the instances through the AWS SDK's EC2 client and turns
    /// them into entries (RDP for Windows instances, SSH otherwise) under the synchronizer's group.
    /// Entries it made carry the synchronizer's ID (CreationSource) and the instance ID (SyncItemID);
    /// when an instance is gone, its entry is moved under the mismatch group when one is set,
    /// otherwise expired when an expiration message is set, otherwise deleted.
    /// </summary>
    public class EC2SyncDescriptor : SyncTypeDescriptor
    {
        public override SyncConnectionType ConnectionType => SyncConnectionType.AmazonEC2;

        public override string Name => "Amazon EC2";

        public override string SvgName => "AmazonEC2";

        public override void Sync(SyncConnectionResult result, Connection connection)
        {
            try
            {
                List<Instance> instances = ListInstances(connection.AmazonEC2);
                Connection[] existing = EngineCurrencyManager.FromConnection(connection).Connections
                    .Where(c => c.CreationSource == connection.ID.ToString() && !string.IsNullOrEmpty(c.SyncItemID))
                    .ToArray();

                var action = new SyncConnectionAction(connection);
                foreach (Instance instance in instances)
                {
                    Connection entry = existing.FirstOrDefault(c => c.SyncItemID == instance.InstanceId);
                    string name = GetName(instance);
                    string host = GetHost(instance);

                    if (entry == null)
                    {
                        action.AddedItemIDConnections.Add(new Connection
                        {
                            Name = name,
                            Host = host,
                            ConnectionType = IsWindows(instance) ? Business.ConnectionType.RDPConfigured : Business.ConnectionType.SSHShell,
                            Group = connection.Group,
                            CreationSource = connection.ID.ToString(),
                            SyncItemID = instance.InstanceId,
                        });
                    }
                    else if (entry.Name != name || entry.Host != host)
                    {
                        Connection updated = entry.Clone();
                        updated.Name = name;
                        updated.Host = host;
                        action.UpdatedConnections.Add(updated);
                    }
                }

                foreach (Connection entry in existing.Where(c => !instances.Any(i => i.InstanceId == c.SyncItemID)))
                {
                    if (!string.IsNullOrEmpty(connection.Sync.EntryMismatchDestinationGroup))
                    {
                        action.MovedConnections.Add(entry.Clone());
                    }
                    else if (!string.IsNullOrEmpty(connection.Sync.EntryMismatchExpirationMessage))
                    {
                        action.ExpiredConnections.Add(entry.Clone());
                    }
                    else
                    {
                        action.DeletedConnections.Add(entry);
                    }
                }

                result.AddAction(action);
                result.Complete(TaskResult.Completed);
            }
            catch (Exception ex)
            {
                LogManager.LogSilentError(ex);
                result.Complete(TaskResult.Failed);

                if (!connection.Sync.IsSilent)
                {
                    Kernel.UIService.ShowErrorMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Every instance not terminated, page by page.
        /// </summary>
        private static List<Instance> ListInstances(AmazonEC2SyncConnection settings)
        {
            string region = string.IsNullOrEmpty(settings.Region)
                ? OptionManager.Options.DefaultAWSConsoleRegion.ToString().ToLowerInvariant().Replace('_', '-')
                : settings.Region;

            var config = new AmazonEC2Config();
            if (string.IsNullOrEmpty(settings.ServiceUrl))
            {
                config.RegionEndpoint = Amazon.RegionEndpoint.GetBySystemName(region);
            }
            else
            {
                config.ServiceURL = settings.ServiceUrl;
                config.AuthenticationRegion = region;
            }

            var instances = new List<Instance>();
            using (var client = new AmazonEC2Client(new BasicAWSCredentials(settings.AccessKey, settings.SecretKey), config))
            {
                var request = new DescribeInstancesRequest();
                do
                {
                    DescribeInstancesResponse response = client.DescribeInstances(request);
                    foreach (Reservation reservation in response.Reservations ?? new List<Reservation>())
                    {
                        instances.AddRange((reservation.Instances ?? new List<Instance>()).Where(i => i.State?.Name != InstanceStateName.Terminated));
                    }

                    request.NextToken = response.NextToken;
                }
                while (!string.IsNullOrEmpty(request.NextToken));
            }

            return instances;
        }

        /// <summary>
        /// The instance's Name tag, or its ID when it has none.
        /// </summary>
        private static string GetName(Instance instance)
        {
            string name = instance.Tags?.FirstOrDefault(t => t.Key == "Name")?.Value;
            return string.IsNullOrEmpty(name) ? instance.InstanceId : name;
        }

        /// <summary>
        /// The public DNS name, else the public address, else the private address.
        /// </summary>
        private static string GetHost(Instance instance)
        {
            if (!string.IsNullOrEmpty(instance.PublicDnsName))
            {
                return instance.PublicDnsName;
            }

            return string.IsNullOrEmpty(instance.PublicIpAddress) ? instance.PrivateIpAddress : instance.PublicIpAddress;
        }

        private static bool IsWindows(Instance instance)
        {
            return instance.Platform == PlatformValues.Windows;
        }
    }
}
