/*
 * Exercises the Android services and the VR sphere mesh through xUnit facts, most of which drive
 * one Android service and then check the platform state it leaves behind: storage volumes,
 * registered geofences, posted notifications or connected displays. The constructor initialises
 * Forms and the repositories before every fact. Facts that change shared platform state put it
 * back in finally blocks, so later facts see mounted storage, no extra displays and no geofences.
 * The waitFor helpers poll for results that arrive asynchronously, such as the notification posted
 * by the geofence receiver.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Gms.Location;
using Android.Hardware.Display;
using Android.Views;
using Com.Sony.Lip.Android.Wasabi;
using Lip.Player.Droid;
using Lip.Player.Droid.Services;
using Lip.Player.Model;
using SecurePlaybackState = Lip.Player.Services.SecurePlaybackState;
using Lip.Player.Views.Components;
using Lip.VrComponent.Droid.Views.Vr;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using Xunit;
using AndroidApp = Android.App.Application;
using AndroidContext = Android.Content.Context;
using AndroidEnvironment = Android.OS.Environment;

namespace LipPlayer.Tests
{
    /// <summary>
    /// The Android head's services (files, geofences, check-in notifications, playback security,
    /// DRM) and the VR sphere, on the Android stand-in.
    /// </summary>
    public class AndroidTests
    {
        public AndroidTests()
        {
            TestSupport.InitForms();
            // A constructor cannot await, so it blocks until the repositories exist; the facts
            // read and write through Repositories straight away.
            Repositories.InitilizeRepositories().Wait();
        }

        /// <summary>
        /// ContentGroupID is fixed at 7, so request ids come out as "eventId/7", for example
        /// "9101/7". The start defaults to an hour ago, so every area is already open. A null end,
        /// as with 9104 below, leaves no fence registered.
        /// </summary>
        static CheckinAreaData area(long eventId, double range, DateTime? end, DateTime? start = null)
            => new CheckinAreaData
            {
                EventID = eventId,
                ContentGroupID = 7,
                LocationID = 1,
                Latitude = 35.6,
                Longitude = 139.7,
                Range = range,
                StartDate = start ?? DateTime.UtcNow.AddHours(-1),
                EndDate = end,
            };

        [Fact]
        public void FileServiceAddsTheSecondaryVolumeOnlyWhileStorageIsMounted()
        {
            var service = new FileService();
            var sdCard = Path.Combine(TestSupport.DataDir, "sdcard");
            // With an extra volume present, the internal path is listed first and a path under the
            // volume second.
            AndroidEnvironment.StorageVolumes.Add(sdCard);
            try
            {
                var paths = service.ContentDestPaths.ToList();
                Assert.Equal(2, paths.Count);
                Assert.Equal(service.InternalContentDestPath, paths[0]);
                Assert.StartsWith(sdCard, paths[1]);

                // Unmounting drops the secondary path even though the volume is still listed.
                AndroidEnvironment.ExternalStorageState = AndroidEnvironment.MediaUnmounted;
                Assert.Equal(new[] { service.InternalContentDestPath }, service.ContentDestPaths);
            }
            finally
            {
                // Restoring the mounted state and removing the volume keeps other facts at a
                // single destination; the final assert checks that the removal alone is enough.
                AndroidEnvironment.ExternalStorageState = AndroidEnvironment.MediaMounted;
                AndroidEnvironment.StorageVolumes.Remove(sdCard);
            }
            Assert.Equal(new[] { service.InternalContentDestPath }, service.ContentDestPaths);
        }

        [Fact]
        public async Task GeofenceUtilRegistersOneCappedFencePerAreaWithTimeLeft()
        {
            // Clearing first keeps fences left by earlier runs out of the read-back.
            await GeofenceUtil.RemoveGeofences();
            var now = DateTime.UtcNow;
            // Only 9101 (ends in 2 h) and 9102 (ends in 30 days) have time left; 9103 ended an
            // hour ago and 9104 has no end.
            await GeofenceUtil.UpdateGeofences(new[]
            {
                area(9101, 2500, now.AddHours(2)),
                area(9102, 300, now.AddDays(30)),
                area(9103, 300, now.AddHours(-1)),
                area(9104, 300, null),
            });

            // Ordering by RequestId makes index 0 the 2500 m area, whose radius is capped to 1000,
            // and index 1 the 300 m area. Thirty days is 2,592,000,000 ms. The range check allows
            // only the moments spent before registration, so the expiration is not clamped to int
            // range.
            var fences = LocationServices.GetGeofencingClient(AndroidApp.Context).Geofences.Cast<ParcelableGeofence>().OrderBy(f => f.RequestId).ToList();
            Assert.Equal(new[] { "9101/7", "9102/7" }, fences.Select(f => f.RequestId));
            Assert.Equal(1000f, fences[0].Radius);
            Assert.Equal(300f, fences[1].Radius);
            // Thirty days is past int.MaxValue milliseconds.
            Assert.InRange(fences[1].ExpirationDuration, TimeSpan.FromDays(29.9).TotalMilliseconds, TimeSpan.FromDays(30).TotalMilliseconds);
            // Fences fire on entering the area only.
            Assert.All(fences, f => Assert.Equal(Geofence.GeofenceTransitionEnter, f.TransitionTypes));

            await GeofenceUtil.RemoveGeofences();
            Assert.Empty(LocationServices.GetGeofencingClient(AndroidApp.Context).Geofences);

            // No area with time left: nothing is registered, and nothing fails.
            await GeofenceUtil.UpdateGeofences(new[] { area(9103, 300, now.AddHours(-1)) });
            Assert.Empty(LocationServices.GetGeofencingClient(AndroidApp.Context).Geofences);
        }

        [Fact]
        public async Task GeofenceReceiverPostsAValidCheckinNotificationOnceAndSuppressesIt()
        {
            var checkinArea = area(9201, 200, DateTime.UtcNow.AddHours(3));
            // Removing the stored record first drops any suppression left by an earlier run, which
            // would otherwise stop the notification.
            await Repositories.Remove(checkinArea);
            var stored = await Repositories.GetOrCreate(checkinArea);
            await GeofenceUtil.UpdateGeofences(new[] { checkinArea });

            var notifications = (Android.App.NotificationManager)AndroidApp.Context.GetSystemService(AndroidContext.NotificationService);
            notifications.CancelAll();
            var activity = CrossCurrentActivity.Current.Activity;
            // With no current activity, the fact expects the receiver to post a system
            // notification.
            CrossCurrentActivity.Current.Activity = null;
            try
            {
                // The stored record's Key is used as the request id, so the receiver can look the
                // area up.
                LocationServices.GetGeofencingClient(AndroidApp.Context).ReportTransition(Geofence.GeofenceTransitionEnter, stored.Key);
                var posted = await waitFor(() => notifications.GetActiveNotifications().FirstOrDefault());
                // The notification id is the event id, so one area maps to one notification slot.
                Assert.Equal(9201, posted.Id);
                Assert.Equal(stored.Message, posted.Notification.Extras.GetString(Android.App.Notification.ExtraText));
                var tap = posted.Notification.ContentIntent.Intent;
                Assert.Equal(typeof(MainActivity), tap.ComponentType);
                Assert.Equal(stored.Message, tap.GetStringExtra(GeofenceReceiver.MessageKey));

                // After posting, the record is marked Suppressed and CheckValid turns false, so a
                // second entry would not notify again.
                Assert.NotNull(await waitFor(async () => (await Repositories.CheckinNotification.GetAsync(stored.Key)).Suppressed ? "suppressed" : null));
                Assert.False(await (await Repositories.CheckinNotification.GetAsync(stored.Key)).CheckValid());

                // Clearing with the tap intent cancels the notification that the intent came from.
                GeofenceReceiver.ClearNotification(tap);
                Assert.Empty(notifications.GetActiveNotifications());
            }
            finally
            {
                CrossCurrentActivity.Current.Activity = activity;
                await GeofenceUtil.RemoveGeofences();
            }
        }

        [Fact]
        public void PlatformServiceReportsASecondaryDisplayThatIsNotSecure()
        {
            var service = new PlatformService();
            var displays = (DisplayManager)AndroidApp.Context.GetSystemService(AndroidContext.DisplayService);
            // With no external display connected, playback counts as secure.
            Assert.Equal(SecurePlaybackState.Secure, service.SecurePlaybackState);

            var secure = displays.Connect("HDMI Screen", "local:1", DisplayFlags.Secure | DisplayFlags.SupportsProtectedBuffers);
            try
            {
                Assert.Equal(SecurePlaybackState.Secure, service.SecurePlaybackState);
                // Supporting protected buffers is not enough: a display without the Secure flag
                // turns the state into ExternalDisplay.
                var plain = displays.Connect("HDMI Screen", "local:2", DisplayFlags.SupportsProtectedBuffers);
                try
                {
                    Assert.Equal(SecurePlaybackState.ExternalDisplay, service.SecurePlaybackState);
                }
                finally
                {
                    // The nested finally blocks disconnect both displays even when an assert
                    // fails.
                    displays.Disconnect(plain);
                }
            }
            finally
            {
                displays.Disconnect(secure);
            }
        }

        [Fact]
        public void DrmServicePassesTheRefusedServiceTokenToTheCaller()
        {
            var drm = new DrmService();
            // The DRM layer refuses an arbitrary three-byte token. ThrowsAny accepts DrmException
            // or any subclass that reaches the caller.
            Assert.ThrowsAny<DrmException>(() => drm.ProcessServiceToken(Convert.ToBase64String(new byte[] { 1, 2, 3 })));
        }

        [Fact]
        public void SphericalMeshLiesOnTheSphereWithOneHalfOfTheFramePerEye()
        {
            // Radius 12 with 16 by 16 segments at 6 vertices per quad gives 16 * 16 * 6 = 1536
            // vertices.
            var mesh = Mesh.CreateSphericalMesh(12, 16, 16, VrMovieMesh.Sphere180, VrMovieTexture.StereoTopBottom);

            Assert.Equal(16 * 16 * 6, mesh.VertexCount);
            for (int i = 0; i < mesh.VertexCount; i++)
            {
                // Positions are packed as x, y, z triples and texture coordinates as u, v pairs,
                // so index i * 2 + 1 is v.
                float x = mesh.Positions[i * 3], y = mesh.Positions[i * 3 + 1], z = mesh.Positions[i * 3 + 2];
                Assert.Equal(12, Math.Sqrt(x * x + y * y + z * z), 3);
                Assert.True(z <= 1e-4, "a half sphere lies in front of the viewer");
                // In top-bottom stereo, the left eye samples the top half (v from 0 to 0.5) and
                // the right eye the bottom half.
                Assert.InRange(mesh.LeftTexCoords[i * 2 + 1], 0f, 0.5f);
                Assert.InRange(mesh.RightTexCoords[i * 2 + 1], 0.5f, 1f);
            }
        }

        /// <summary>
        /// Wraps a synchronous probe so both kinds share the async polling loop.
        /// </summary>
        static Task<T> waitFor<T>(Func<T> probe) where T : class => waitFor(() => Task.FromResult(probe()));

        /// <summary>
        /// Returns null once ten seconds pass instead of throwing, so the caller's assert on the
        /// result is what fails. The probe runs once more after the deadline before giving up.
        /// </summary>
        static async Task<T> waitFor<T>(Func<Task<T>> probe) where T : class
        {
            var deadline = DateTime.UtcNow.AddSeconds(10);
            while (true)
            {
                var value = await probe();
                if (value != null || DateTime.UtcNow > deadline)
                {
                    return value;
                }
                await Task.Delay(50);
            }
        }
    }
}
