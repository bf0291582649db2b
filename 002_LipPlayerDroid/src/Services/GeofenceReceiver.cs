/*
 * Receives geofence broadcasts and turns area entries into local check-in notifications. OnReceive
 * parses the geofencing event and hands it to a background task. When an activity is showing, that
 * task first asks the shared popup context to refresh check-in areas and watches the
 * CheckinNotifications sync status before notifying; otherwise it notifies straight from the
 * stored records. Each record is looked up by the geofence request ID, shown only if still valid,
 * then suppressed. Tapping a notification opens MainActivity with the title and message as extras,
 * which ClearNotification checks before clearing all notifications.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Widget;
using Lip.Player.Contexts;
using Lip.Player.Model;
using Lip.Player.Synchronization;
using Plugin.CurrentActivity;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Lip.Player.Droid.Services
{
    [BroadcastReceiver(Enabled = true, Exported = true)] // manifest
    public class GeofenceReceiver : BroadcastReceiver
    {
        /// <summary>
        /// Shared by the channel created in Init and the builder in ScheduleNotification; on API 26
        /// and above the two IDs must match for notifications to appear.
        /// </summary>
        const string channelId = "checkinarea";
        const string channelName = "チェックインエリア通知";
        const string channelDescription = "チェックイン可能な場所に入った時に通知します";
        const int pendingIntentId = 0;
        public const string TitleKey = "title";
        public const string MessageKey = "message";
        /// <summary>
        /// Static, so it is shared across all receiver instances; it is set once by Init and never
        /// reset.
        /// </summary>
        static NotificationManager notificationManager;

        public static void Init(Context context)
        {
            // Later calls return here, so the channel is created at most once per process.
            if (notificationManager != null)
            {
                return;
            }
            notificationManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
            // Notification channels exist only from API 26 (Oreo); older versions skip channel
            // creation.
            if (global::Android.OS.Build.VERSION.SdkInt >= global::Android.OS.BuildVersionCodes.O)
            {
                var channelNameJava = new Java.Lang.String(channelName);
                var channel = new NotificationChannel(channelId, channelNameJava, NotificationImportance.Default)
                {
                    Description = channelDescription
                };
                notificationManager.CreateNotificationChannel(channel);
            }
        }
        /// <summary>
        /// Cancels every notification of the app, not just one, and only when the intent carries
        /// both extras that ScheduleNotification sets. Init must have run first so that
        /// notificationManager is set.
        /// </summary>
        public static void ClearNotification(Intent intent)
        {
            if (intent.HasExtra(TitleKey) && intent.HasExtra(MessageKey))
            {
                notificationManager.CancelAll();
            }
        }

        /// <summary>
        /// notifyID defaults to 0. The callers here pass the event ID, so each event gets its own
        /// notification slot and a repeat for the same event replaces it.
        /// </summary>
        public void ScheduleNotification(string title, string message, int notifyID = pendingIntentId)
        {
            Init(CrossCurrentActivity.Current.AppContext);
            var app = CrossCurrentActivity.Current.AppContext;
            var intent = new Intent(app, typeof(MainActivity));
            intent.PutExtra(TitleKey, title);
            intent.PutExtra(MessageKey, message);

            // OneShot: the pending intent can be sent only once.
            var pendingIntent = PendingIntent.GetActivity(app, pendingIntentId, intent, PendingIntentFlags.OneShot);
            var icon = Resource.Drawable.icon;
            var builder = new NotificationCompat.Builder(app, channelId)
                .SetContentIntent(pendingIntent)
                .SetContentTitle(title)
                .SetContentText(message)
                .SetLargeIcon(BitmapFactory.DecodeResource(app.Resources, icon))
                .SetSmallIcon(icon)
                .SetDefaults((int)NotificationDefaults.Sound | (int)NotificationDefaults.Vibrate);
            notificationManager.Notify(notifyID, builder.Build());
        }

        private async Task sendNotifications(global::Android.Gms.Location.GeofencingEvent geofencingEvent)
        {
            // Background path: no area refresh is done, and the stored notification records are
            // used as they are.
            foreach (var geo in geofencingEvent.TriggeringGeofences)
            {
                var notification = await Repositories.CheckinNotification.GetAsync(geo.RequestId);
                // A null record, meaning none exists for that request ID, is skipped. Showing
                // comes before SuppressNotification, so each valid record is shown and then
                // suppressed.
                if (notification != null && await notification.CheckValid())
                {
                    ScheduleNotification(notification.Title, notification.Message, (int)notification.EventID);
                    await notification.SuppressNotification();
                }
            }
        }

        private async Task checkAndSendNotifications(global::Android.Gms.Location.GeofencingEvent geofencingEvent)
        {
            // Starts as Transfering. The subscription overwrites it with each status published for
            // CheckinNotifications, and the last value seen decides whether to notify.
            var stat = SyncStatus.Transfering;

            try
            {
                // Subscribing before SendStatus lets this receiver see its own status and any that
                // follow during the refresh and the wait.
                SyncUtil.SubscribeStatus(SyncPaths.CheckinNotifications, this, s => stat = s.Status);

                SyncUtil.SendStatus(SyncPaths.CheckinNotifications, SyncStatus.Transfering);

                await PopupContext.Instance.UpdateAreas(false);

                // 5秒待つ(メタ更新が完了するまで)
                await Task.Delay(TimeSpan.FromSeconds(5));
            }
            finally
            {
                // In finally, so the subscription keyed on this receiver is removed even if the
                // refresh throws; in that case the notification loop below is skipped.
                SyncUtil.UnsubscribeStatus(SyncPaths.CheckinNotifications, this);
            }
            // If the last status seen was NoTransfer, nothing is shown this time.
            if (stat == SyncStatus.NoTransfer)
            {
                return;
            }

            foreach (var geo in geofencingEvent.TriggeringGeofences)
            {
                var notification = await Repositories.CheckinNotification.GetAsync(geo.RequestId);
                if (notification != null && await notification.CheckValid())
                {
                    ScheduleNotification(notification.Title, notification.Message, (int)notification.EventID);
                    await notification.SuppressNotification();
                }
            }
        }

        public override void OnReceive(Context context, Intent intent)
        {
            // A null result, an intent without a geofencing event, is ignored.
            var geofencingEvent = global::Android.Gms.Location.GeofencingEvent.FromIntent(intent);
            if (geofencingEvent != null)
            {
                System.Console.WriteLine("GeofenceReceiver.OnReceive: {0} locations", geofencingEvent.TriggeringGeofences.Count());
                // Whether a current activity exists picks the path: with one, the areas are
                // refreshed before notifying; without one, stored records are used directly.
                // Either task runs unawaited, so OnReceive returns at once.
                if (CrossCurrentActivity.Current.Activity != null)
                {
                    // foreground
                    Task.Run(() => checkAndSendNotifications(geofencingEvent));
                }
                else
                {
                    // other
                    Task.Run(() => sendNotifications(geofencingEvent));
                }
            }
        }
    }
}
