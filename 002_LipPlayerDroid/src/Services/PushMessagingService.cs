using Android.App;
using Firebase.Messaging;
using Lip.Player.Contexts;

namespace Lip.Player.Droid.Services
{
    /// <summary>
    /// Receives the push messages sent to the token that PushNotificationContext registers, and
    /// hands their data to it.
    /// </summary>
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class PushMessagingService : FirebaseMessagingService
    {
        public override void OnMessageReceived(RemoteMessage message)
        {
            PushNotificationContext.Instance.ReceivedNotification(message.Data);
        }
    }
}
