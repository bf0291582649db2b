using System;
using Xamarin.Forms;

namespace Lip.Player.Synchronization
{
    /// <summary>
    /// Carries update and status messages through Xamarin.Forms' MessagingCenter, keyed by a
    /// path's Value. Subscribers are called on the UI thread.
    /// </summary>
    public class SynchronizationMessagingCenter
    {
        public static SynchronizationMessagingCenter Instance { get; } = new SynchronizationMessagingCenter();

        private SynchronizationMessagingCenter() { }

        public void SendUpdate(string path)
        {
            Device.BeginInvokeOnMainThread(() => MessagingCenter.Send(this, path));
        }

        /// <summary>
        /// The status is recorded at once, so SyncStatusContext is current before delivery.
        /// </summary>
        public void SendStatus(string path, SyncStatus status)
        {
            var args = new SyncStatusArgs(new SyncPath(path), status);
            SyncStatusContext.Instance[args.Path] = status;
            Device.BeginInvokeOnMainThread(() => MessagingCenter.Send(this, path, args));
        }

        public void SubscribeUpdate(object subscriber, string path, Action<SynchronizationMessagingCenter> callback)
        {
            MessagingCenter.Subscribe(subscriber, path, callback);
        }

        public void UnsubscribeUpdate(object subscriber, string path)
        {
            MessagingCenter.Unsubscribe<SynchronizationMessagingCenter>(subscriber, path);
        }

        public void SubscribeStatus(object subscriber, string path, Action<SynchronizationMessagingCenter, SyncStatusArgs> callback)
        {
            MessagingCenter.Subscribe(subscriber, path, callback);
        }

        public void UnsubscribeStatus(object subscriber, string path)
        {
            MessagingCenter.Unsubscribe<SynchronizationMessagingCenter, SyncStatusArgs>(subscriber, path);
        }
    }
}
