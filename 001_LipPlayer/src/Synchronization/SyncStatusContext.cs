using System.Collections.Concurrent;

namespace Lip.Player.Synchronization
{
    /// <summary>
    /// The last status sent for each path; a path never sent reads as None.
    /// </summary>
    public class SyncStatusContext
    {
        public static SyncStatusContext Instance { get; } = new SyncStatusContext();

        private ConcurrentDictionary<SyncPath, SyncStatus> statuses = new ConcurrentDictionary<SyncPath, SyncStatus>();

        private SyncStatusContext() { }

        public SyncStatus this[SyncPath path]
        {
            get
            {
                return statuses.TryGetValue(path, out var status) ? status : SyncStatus.None;
            }
            set
            {
                statuses[path] = value;
            }
        }
    }
}
