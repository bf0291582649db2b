/*
 * Payload of a status message: the path it concerns and its new status.
 */
namespace Lip.Player.Synchronization
{
    public class SyncStatusArgs
    {
        public SyncPath Path { get; }
        public SyncStatus Status { get; }

        public SyncStatusArgs(SyncPath path, SyncStatus status)
        {
            Path = path;
            Status = status;
        }
    }
}
