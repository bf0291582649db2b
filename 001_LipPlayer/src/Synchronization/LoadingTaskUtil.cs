/*
 * Extension method that queues a loading task on LoadingScheduler.Instance, Medium priority by
 * default.
 */
namespace Lip.Player.Synchronization
{
    public static class LoadingTaskUtil
    {
        public static void Enqueue(this ILoadingTask task, QueuePriority priority = QueuePriority.Medium)
        {
            LoadingScheduler.Instance.Enqueue(task, priority);
        }
    }
}
