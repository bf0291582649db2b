/*
 * Reports Android device facts to the shared player code through IDeviceInfoService, registered
 * with the Xamarin.Forms dependency service. The current activity's app context is read again on
 * each access, so nothing is cached. The Skia and gyroscope probes turn any exception into false
 * rather than letting it reach the caller.
 */
using System;
using System.Text;
using Firebase.Iid;
using Lip.Player.Services;
using Plugin.CurrentActivity;
using Plugin.Permissions;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(Lip.Player.Droid.Services.DeviceInfoService))]
namespace Lip.Player.Droid.Services
{
    class DeviceInfoService : IDeviceInfoService
    {
        /// <summary>
        /// No extra screen insets are reported on Android; both clearances are fixed at zero.
        /// </summary>
        public float TopClearance => 0;

        public float BottomClearance => 0;

        public string UserAgent => "LIPANDROID";

        public string DeviceID
        {
            get
            {
                // Read on every get from the secure settings store, through the app context's
                // content resolver.
                return Android.Provider.Settings.Secure.GetString(CrossCurrentActivity.Current.AppContext.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
            }
        }

        public bool CanUseAiForms
        {
            get
            {
                // True on API level 22 (Lollipop MR1) and above.
                return global::Android.OS.Build.VERSION.SdkInt >= global::Android.OS.BuildVersionCodes.LollipopMr1;
            }
        }

        public bool IsSkiaAvailable
        {
            get
            {
                try
                {
                    // Constructing and disposing an empty bitmap is the whole probe: if the native
                    // Skia library cannot load, the constructor throws and the catch answers
                    // false.
                    using (var x = new SkiaSharp.SKBitmap())
                    {
                    }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public bool IsGyroAvailable
        {
            get
            {
                try
                {
                    // If the cast yields null, the next line throws and the catch reports false,
                    // the same answer as when no default gyroscope exists.
                    var manager = CrossCurrentActivity.Current.AppContext.GetSystemService(Android.Content.Context.SensorService) as Android.Hardware.SensorManager;
                    var sensor = manager.GetDefaultSensor(Android.Hardware.SensorType.Gyroscope);
                    return sensor != null;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public double Density => CrossCurrentActivity.Current.AppContext.Resources.DisplayMetrics.Density;

        public string FirebaseToken => FirebaseInstanceId.Instance.Token;
    }
}
