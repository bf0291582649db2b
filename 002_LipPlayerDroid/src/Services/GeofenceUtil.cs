/*
 * Registers and removes the app's geofences with Google Play services. UpdateGeofences builds one
 * request from the check-in areas that have both dates and an unexpired notification record. Each
 * becomes an enter-only circle keyed by the record's key. All of them point at one cached
 * broadcast PendingIntent for GeofenceReceiver, and RemoveGeofences removes the geofences tied to
 * that same intent. Both return without doing anything when Play services are unavailable.
 */
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Location;
using Lip.Player.Model;
using Plugin.CurrentActivity;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Lip.Player.Droid.Services
{
    public static class GeofenceUtil
    {
        const int BroadcastReqID = 0;

        /// <summary>
        /// Created lazily on first use and reused afterwards, so add and remove calls pass the same
        /// intent; removal depends on that match.
        /// </summary>
        static PendingIntent geofencePendingIntent;

        static PendingIntent GeofencePendingIntent
        {
            get
            {
                var app = CrossCurrentActivity.Current.AppContext;
                if (geofencePendingIntent == null)
                {
                    var intent = new Intent(app, typeof(GeofenceReceiver));
                    // UpdateCurrent keeps a single pending intent for this request code and
                    // updates its extras if it already exists.
                    geofencePendingIntent = PendingIntent.GetBroadcast(app, BroadcastReqID, intent, PendingIntentFlags.UpdateCurrent);
                }
                return geofencePendingIntent;
            }
        }

        /// <summary>
        /// Any result other than Success counts as unavailable, whether or not the error is
        /// user-resolvable; no prompt is shown.
        /// </summary>
        private static bool isGooglePlayServicesInstalled()
        {
            var queryResult = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(Plugin.CurrentActivity.CrossCurrentActivity.Current.AppContext);
            if (queryResult == ConnectionResult.Success)
            {
                return true;
            }

            if (GoogleApiAvailability.Instance.IsUserResolvableError(queryResult))
            {
                string errorString = GoogleApiAvailability.Instance.GetErrorString(queryResult);
            }

            return false;
        }

        public static async Task UpdateGeofences(IEnumerable<CheckinAreaData> locations)
        {
            if (!isGooglePlayServicesInstalled())
            {
                return;
            }
            var requestBuilder = new GeofencingRequest.Builder();
            // With InitialTriggerEnter, a device already inside a region when it is registered
            // gets an enter event at once.
            requestBuilder.SetInitialTrigger(GeofencingRequest.InitialTriggerEnter);
            var now = DateTime.UtcNow;
            var added = false;
            foreach (var location in locations)
            {
                // Areas missing a start or end date are skipped entirely, without creating a
                // notification record.
                if (location.EndDate != null && location.StartDate != null)
                {
                    // The record for this area is created if absent. Its Key becomes the geofence
                    // request ID that GeofenceReceiver looks up later.
                    var notification = await Repositories.GetOrCreate(location);

                    // Remaining lifetime from now to the record's Expire; e.g. expiry two hours
                    // ahead gives 7,200,000 ms. Expire must have a value. Expired records give
                    // zero or less and are left out.
                    var expirationMS = (long)(notification.Expire.Value - now).TotalMilliseconds;

                    if (expirationMS > 0)
                    {
                        // Lets Play services deliver the enter event up to 10 minutes (600,000 ms)
                        // late.
                        const int NotificationResponsivness = 1000 * 60 * 10; // 10 min

                        // The radius is capped at 1000 m: a 2500 m range becomes 1000 m, while a
                        // 300 m range stays 300 m.
                        var radius = Math.Min((float)location.Range, 1000F); // 最大1000m

                        var geofence = new GeofenceBuilder()
                            .SetRequestId(notification.Key)
                            .SetCircularRegion(location.Latitude, location.Longitude, radius) //緯度, 経度, 半径(メートル)
                            .SetExpirationDuration(expirationMS)
                            .SetTransitionTypes(Geofence.GeofenceTransitionEnter)
                            .SetNotificationResponsiveness(NotificationResponsivness)
                            .Build();
                        requestBuilder.AddGeofence(geofence);
                        added = true;
                    }
                }
            }

            // Build throws when no geofence was added, for example when every area has expired, so
            // nothing is registered then.
            if (!added)
            {
                return;
            }
            var geofencingClient = LocationServices.GetGeofencingClient(Plugin.CurrentActivity.CrossCurrentActivity.Current.AppContext);
            // All kept areas are registered in one call, tied to the shared pending intent.
            await geofencingClient.AddGeofencesAsync(requestBuilder.Build(), GeofencePendingIntent);
        }

        public static async Task RemoveGeofences()
        {
            if (!isGooglePlayServicesInstalled())
            {
                return;
            }
            var geofencingClient = LocationServices.GetGeofencingClient(Plugin.CurrentActivity.CrossCurrentActivity.Current.AppContext);
            // Removes the geofences registered with that same pending intent.
            await geofencingClient.RemoveGeofencesAsync(GeofencePendingIntent);
        }
    }
}
