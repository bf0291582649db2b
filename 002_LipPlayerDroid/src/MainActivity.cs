using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Lip.Player.Droid.Services;
using Lip.Player.Util;
using Plugin.CurrentActivity;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Lip.Player.Droid
{
    /// <summary>
    /// The app's start: sets up Forms and the platform pieces that nothing else starts, then
    /// shows the shared App. Opening the app from a check-in notification clears the app's
    /// notifications.
    /// </summary>
    [Activity(Label = "LIP", Icon = "@drawable/icon", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            Forms.Init(this, bundle);
            CrossCurrentActivity.Current.Init(this, bundle);

            GeofenceReceiver.Init(this);
            GeofenceReceiver.ClearNotification(Intent);

            // A failure here is retried by the DRM service's next use, so the app still starts.
            try
            {
                DrmService.Initilize();
            }
            catch (Exception e)
            {
                e.error();
            }

            LoadApplication(new App());
        }
    }
}
