/*
 * Singleton priority scheduler for ILoadingTask items; each queued task runs through its own
 * ExecuteAsync.
 */
using System.Threading.Tasks;

namespace Lip.Player.Synchronization
{
    public class LoadingScheduler : PriorityQueueScheduler<ILoadingTask>
    {
        public static LoadingScheduler Instance { get; } = new LoadingScheduler();

        private LoadingScheduler() { }

        protected override Task run(ILoadingTask task) => task.ExecuteAsync();
    }
}
