/*
 * Runs queued downloads through the priority-queue scheduler base, using one shared instance and
 * each task's ExecuteAsync.
 */
using System.Threading.Tasks;

namespace Lip.Player.Synchronization
{
    public class DownloadScheduler : PriorityQueueScheduler<IDownloadTask>
    {
        public static DownloadScheduler Instance { get; } = new DownloadScheduler();

        /// <summary>
        /// The constructor is private, so Instance is the only scheduler that exists.
        /// </summary>
        private DownloadScheduler() { }

        /// <summary>
        /// The scheduler awaits the task that ExecuteAsync returns.
        /// </summary>
        protected override Task run(IDownloadTask task) => task.ExecuteAsync();
    }
}
