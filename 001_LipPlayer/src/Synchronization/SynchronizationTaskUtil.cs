/*
 * Extension that hands a synchronization task to the shared SynchronizationScheduler queue, at
 * medium priority unless the caller picks another.
 */
using Lip.Player.Synchronization.Tasks;



namespace Lip.Player.Synchronization
{
    public static class SynchronizationTaskUtil
    {
        public static void Enqueue(this ISynchronizationTask task, QueuePriority priority = QueuePriority.Medium)
        {
            SynchronizationScheduler.Instance.Enqueue(task ,priority);
        }

    }
}
