/*
 * Extension methods that publish and subscribe to synchronization messages by SyncPath. Each call
 * is forwarded to the shared SynchronizationMessagingCenter instance, keyed by the path's Value
 * string.
 */
using System;

namespace Lip.Player.Synchronization
{
    public static class SyncUtil
    {
        public static void SendUpdate(this SyncPath path)
        {
            SynchronizationMessagingCenter.Instance.SendUpdate(path.Value);
        }

        public static void SendStatus(this SyncPath path, SyncStatus status)
        {
            SynchronizationMessagingCenter.Instance.SendStatus(path.Value, status);
        }

        public static void SubscribeUpdate(this SyncPath path, object subscriber, Action act)
        {
            // The messaging center's callback receives the sender, which is dropped so that
            // subscribers get a plain Action.
            SynchronizationMessagingCenter.Instance.SubscribeUpdate(subscriber, path.Value, (s) => { act(); });
        }

        public static void UnsubscribeUpdate(this SyncPath path, object subscriber)
        {
            SynchronizationMessagingCenter.Instance.UnsubscribeUpdate(subscriber, path.Value);
        }

        public static void SubscribeStatus(this SyncPath path, object subscriber, Action<SyncStatusArgs> act)
        {
            // Only the status arguments reach the caller's handler; the sender parameter is
            // discarded.
            SynchronizationMessagingCenter.Instance.SubscribeStatus(subscriber, path.Value, (s, m) => { act(m); });
        }

        public static void UnsubscribeStatus(this SyncPath path, object subscriber)
        {
            SynchronizationMessagingCenter.Instance.UnsubscribeStatus(subscriber, path.Value);
        }

    }
}
