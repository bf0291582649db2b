/*
 * Singleton priority scheduler that runs each queued ISynchronizationTask, one at a time, by
 * awaiting its ExecuteAsync.
 */
using System.Threading.Tasks;

namespace Lip.Player.Synchronization
{
    public class SynchronizationScheduler : PriorityQueueScheduler<ISynchronizationTask>
    {
        public static SynchronizationScheduler Instance { get; } = new SynchronizationScheduler();

        private SynchronizationScheduler() { }

        protected override Task run(ISynchronizationTask task) => task.ExecuteAsync();
    }
}
