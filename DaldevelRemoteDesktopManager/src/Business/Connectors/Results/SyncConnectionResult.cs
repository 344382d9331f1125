using Core;

namespace Daldevel.RemoteDesktopManager.Business.Connectors.Results
{
    /// <summary>
    /// What a synchronizer run found: one action per synchronizer, tagged with the data source
    /// and repository it was started for. The run counts as one task, finished by Complete.
    /// </summary>
    public class SyncConnectionResult
    {
        private readonly List<SyncConnectionAction> actions = new List<SyncConnectionAction>();

        public SyncConnectionResult(TaskResult state, string dataSourceId, string repositoryId)
        {
            State = state;
            DataSourceId = dataSourceId;
            RepositoryId = repositoryId;
            TaskCount = state == TaskResult.Started ? 1 : 0;
        }

        public TaskResult State { get; private set; }

        public string DataSourceId { get; }

        public string RepositoryId { get; }

        public int TaskCount { get; private set; }

        public int CompletedTaskCount { get; private set; }

        public SyncConnectionAction[] Actions
        {
            get
            {
                lock (actions)
                {
                    return actions.ToArray();
                }
            }
        }

        public void AddAction(SyncConnectionAction action)
        {
            lock (actions)
            {
                actions.Add(action);
            }
        }

        /// <summary>
        /// Ends the run's task with its final state.
        /// </summary>
        public void Complete(TaskResult state)
        {
            State = state;
            CompletedTaskCount = TaskCount;
        }
    }
}
