/*
 * Turns incoming push payloads into data refreshes and manages this device's push token
 * registration on the server, through one shared Instance. ReceivedNotification reads
 * NotificationType, and for types 1, 2 and 3 (event, message, feed) it records the server's
 * suggested update time for the matching sync path before forcing that sync; any other type does
 * nothing. Register and Deregister call the token endpoints only when their preconditions hold,
 * and both absorb any request failure.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Lip.Player.api;
using Lip.Player.Model;
using Lip.Player.Services;
using Lip.Player.Synchronization;
using Lip.Player.Synchronization.Tasks;

namespace Lip.Player.Contexts
{
    public class PushNotificationContext
    {
        public static PushNotificationContext Instance { get; } = new PushNotificationContext();

        private PushNotificationContext() { }

        /// <summary>
        /// Declared async void, so callers cannot await it or see its errors, and every exception
        /// raised inside is caught below. A missing key makes the dictionary indexer throw, which
        /// that catch absorbs. The null checks therefore only cover keys that are present with a
        /// null value.
        /// </summary>
        public async void ReceivedNotification(IDictionary<string, string> dic)
        {
            foreach (var item in dic)
            {
            }
            try
            {
                string notificationType = dic["NotificationType"];
                switch (notificationType)
                {
                    case "1": //イベント情報
                        {
                            string eventID = dic["EventID"];
                            string update = dic["Update"];
                            if (eventID != null && update != null)
                            {
                                // A non-numeric EventID throws FormatException here, and an
                                // unparseable Update throws on the next line. Either one ends
                                // handling silently through the catch.
                                SyncPath pathevent = SyncPaths.Event(long.Parse(eventID));
                                DateTime serverTime = DateTime.Parse(update, CultureInfo.InvariantCulture);

                                // The suggested time is awaited before ForceSync, so the forced
                                // sync starts only after the new time is recorded.
                                await Repositories.UpdateServerSuggestedTime(pathevent.Value, serverTime);
                                await ContentsSyncTask.ForceSync(long.Parse(eventID));
                            }
                        }
                        break;
                    case "2"://メッセージ
                        {
                            string update = dic["Update"];
                            if (update != null)
                            {
                                DateTime serverTime = DateTime.Parse(update, CultureInfo.InvariantCulture);
                                await Repositories.UpdateServerSuggestedTime(SyncPaths.Messages.Value, serverTime);
                                await MessagesSyncTask.ForceSync();
                            }
                        }
                        break;
                    case "3"://フィード
                        {
                            string update = dic["Update"];
                            if (update != null)
                            {
                                DateTime serverTime = DateTime.Parse(update, CultureInfo.InvariantCulture);
                                await Repositories.UpdateServerSuggestedTime(SyncPaths.Feeds.Value, serverTime);
                                await FeedsSyncTask.ForceSync();
                            }
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        public async Task Register()
        {
            string? firebaseToken = DeviceInfoService.FirebaseToken;
            // All three conditions must hold: a non-empty token, a logged-in user and push enabled
            // in settings. If any fails, nothing is sent.
            if (!string.IsNullOrEmpty(firebaseToken) && Repositories.IsLoggedIn && Repositories.Setting.Value.EnablePushNotification)
            {
                try
                {
                    await RegisterPushToken.RequestAsync(firebaseToken);
                }
                catch (Exception)
                {
                }
            }
        }

        public async Task Deregister()
        {
            if (Repositories.IsLoggedIn)
            {
                try
                {
                    await DeregisterPushToken.RequestAsync();
                }
                catch (Exception)
                {
                }
            }

        }
    }
}
