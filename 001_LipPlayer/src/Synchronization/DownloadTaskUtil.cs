/*
 * Extension method that hands a download task to DownloadScheduler.Instance, at Medium priority by
 * default.
 */
namespace Lip.Player.Synchronization
{
    public static class DownloadTaskUtil
    {
        public static void Enqueue(this IDownloadTask task, QueuePriority priority = QueuePriority.Medium)
        {
            DownloadScheduler.Instance.Enqueue(task, priority);
        }
    }
}
