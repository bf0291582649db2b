/*
 * Android side of the shared platform service, registered with Xamarin.Forms DependencyService so
 * shared code can reach it through IPlatformService. It covers haptic feedback, screen-mode
 * switching, checks on connected displays and the debug setting, one stored preference read, and
 * forwarding of geofence calls to GeofenceUtil. A stopwatch started in the constructor measures
 * the gap between VibrateShort calls, and VibrationSetting turns that gap into a pulse length.
 * Most members read the current activity or app context through CrossCurrentActivity, so they need
 * one to be available when called.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Hardware.Display;
using Android.Net;
using Android.Runtime;
using Android.Preferences;
using Android.Util;
using Android.Views;
using SkiaSharp;
using Xamarin.Forms;
using Plugin.CurrentActivity;
using Plugin.Vibrate;
using Lip.Player.Services;
using Lip.Player.Model;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Collections.Generic;

[assembly: Xamarin.Forms.Dependency(typeof(Lip.Player.Droid.Services.PlatformService))]
namespace Lip.Player.Droid.Services
{
    public class PlatformService : IPlatformService
    {
        /// <summary>
        /// Runs for the whole life of the service; only differences between its readings are used.
        /// </summary>
        Stopwatch sw = new Stopwatch();
        TimeSpan lastVibration;
        readonly VibrationSetting vibrationSetting;
        readonly static SystemUiFlags fullscreenSystemUiFlags
            = SystemUiFlags.Fullscreen | SystemUiFlags.LayoutStable | SystemUiFlags.ImmersiveSticky
            | SystemUiFlags.LayoutFullscreen | SystemUiFlags.LayoutHideNavigation | SystemUiFlags.HideNavigation;
        readonly static Regex virtualDisplayRegex = new Regex("virtual:");

        public PlatformService()
        {
            sw.Start();
            lastVibration = sw.Elapsed;
            // Defaults: 20 ms long pulse, 15 ms short pulse, with gap thresholds of 750 ms and 250
            // ms.
            vibrationSetting = new VibrationSetting(20, 15, 750, 250);
            // Lower-casing makes the prefix match below ignore case.
            var brand = Android.OS.Build.Brand.ToLower();
            if (brand.StartsWith("sony") || brand.StartsWith("kyocera"))
            {
                // Devices whose brand starts with either prefix get longer pulses: 40 ms and 20
                // ms.
                vibrationSetting = new VibrationSetting(40, 20, 750, 250);
            }
        }

        public void VibrateShort()
        {
            // Because the constructor sets lastVibration, the first call measures the time since
            // construction.
            var span = sw.Elapsed - lastVibration;
            CrossVibrate.Current.Vibration(vibrationSetting.Get(span));
            lastVibration = sw.Elapsed;
        }

        public string OldIdentify
        {
            // GetString returns the given default, null, when the "identify" key has never been
            // stored.
            get
                => PreferenceManager.GetDefaultSharedPreferences(CrossCurrentActivity.Current.AppContext).GetString("identify", null);
        }

        public bool IsSkiaAvailable
            => (int)Android.OS.Build.VERSION.SdkInt >= 23;

        public double Density
            => CrossCurrentActivity.Current.AppContext.Resources.DisplayMetrics.Density;

        public void SetScreenType(ScrrenType screenType)
        {
            if (screenType == ScrrenType.Normal)
            {
                // Screens whose short side is at least 480 dp are locked to portrait, and smaller
                // ones follow the sensor. Example: 1080×1920 px at density 3 gives 360 dp, so
                // Sensor.
                if (getScreenShortSize() >= 480)
                {
                    CrossCurrentActivity.Current.Activity.RequestedOrientation = ScreenOrientation.Portrait;
                }
                else
                {
                    CrossCurrentActivity.Current.Activity.RequestedOrientation = ScreenOrientation.Sensor;
                }


                CrossCurrentActivity.Current.Activity.Window.ClearFlags(WindowManagerFlags.Fullscreen);
                CrossCurrentActivity.Current.Activity.Window.ClearFlags(WindowManagerFlags.KeepScreenOn);
                // Resetting to 0 removes the immersive flags that the Movie and VrMovie branches
                // set.
                CrossCurrentActivity.Current.Activity.Window.DecorView.SystemUiVisibility = 0;
            }
            // Each mode is tested on its own, so any other ScrrenType value leaves the window
            // unchanged.
            if (screenType == ScrrenType.Movie)
            {
                CrossCurrentActivity.Current.Activity.RequestedOrientation = ScreenOrientation.Portrait;
                CrossCurrentActivity.Current.Activity.Window.AddFlags(WindowManagerFlags.Fullscreen);
                CrossCurrentActivity.Current.Activity.Window.AddFlags(WindowManagerFlags.KeepScreenOn);
                CrossCurrentActivity.Current.Activity.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)fullscreenSystemUiFlags;
            }
            if (screenType == ScrrenType.VrMovie)
            {
                if (Lip.Player.Services.DeviceInfoService.IsGyroAvailable)
                {
                    // With a gyro, SensorLandscape allows both landscape directions; without one,
                    // orientation is fixed to a single landscape.
                    CrossCurrentActivity.Current.Activity.RequestedOrientation = ScreenOrientation.SensorLandscape;
                }
                else
                {
                    CrossCurrentActivity.Current.Activity.RequestedOrientation = ScreenOrientation.Landscape;
                }
                CrossCurrentActivity.Current.Activity.Window.AddFlags(WindowManagerFlags.Fullscreen);
                CrossCurrentActivity.Current.Activity.Window.AddFlags(WindowManagerFlags.KeepScreenOn);
                CrossCurrentActivity.Current.Activity.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)fullscreenSystemUiFlags;
            }
        }

        public void ShutdownApp()
        {
            // Finishes this activity and the activities below it in its task that share its
            // affinity.
            CrossCurrentActivity.Current.Activity.FinishAffinity();
        }

        double getScreenShortSize()
        {
            var metrics = new DisplayMetrics();
            var size = new Android.Graphics.Point();

            var display = CrossCurrentActivity.Current.Activity.WindowManager.DefaultDisplay;
            display.GetMetrics(metrics);
            display.GetRealSize(size);
            // GetRealSize includes the system bars, and dividing by density converts pixels to dp.
            return Math.Min(size.X, size.Y) / metrics.Density;
        }

        public SecurePlaybackState SecurePlaybackState
        {
            get
            {
                var displayManager = CrossCurrentActivity.Current.AppContext.GetSystemService(Android.Content.Context.DisplayService) as DisplayManager;
                if (displayManager != null)
                {
                    // Display id 0 is the default built-in display, so only secondary displays are
                    // checked. If no DisplayManager is returned or no such display exists, the
                    // result is Secure.
                    var videoDisplays = displayManager.GetDisplays().Where(d => d.DisplayId != 0 && d.IsValid);
                    foreach (var display in videoDisplays)
                    {
                        // The "virtual:" pattern is unanchored, so it matches anywhere in the
                        // display's text form.
                        var displayStr = display.ToString();
                        // The first secondary display that is virtual, offers more than one mode,
                        // or lacks either the secure or protected-buffer flag makes the whole
                        // state ExternalDisplay.
                        if (virtualDisplayRegex.IsMatch(displayStr) )
                        {
                            return SecurePlaybackState.ExternalDisplay;
                        }
                        if (display.GetSupportedModes().Length >1)
                        { //複数解像度のモニターはリスクあり
                            return SecurePlaybackState.ExternalDisplay;
                        }
                        var flags = display.Flags;
                        if ((flags & DisplayFlags.Secure) != DisplayFlags.Secure
                            || (flags & DisplayFlags.SupportsProtectedBuffers) != DisplayFlags.SupportsProtectedBuffers)
                        {
                            return SecurePlaybackState.ExternalDisplay;
                        }
                    }
                }
                return SecurePlaybackState.Secure;
            }
        }

        public SecureDeviceState SecureDeviceState
        {
            get
            {
                var allowed = Android.Provider.Settings.Global.GetInt(CrossCurrentActivity.Current.AppContext.ContentResolver, Android.Provider.Settings.Global.AdbEnabled);
                // Any nonzero value means ADB is turned on.
                if (allowed != 0) //adbとフリーアクセスは開けるようにしないとだめ。外部からの物理操作。
                {
                    return SecureDeviceState.AllowDebug;
                }
                return SecureDeviceState.Secure;
            }
        }

        /// <summary>
        /// Maps the time since the last pulse to a pulse length. Gaps at or below ShortThreshold
        /// give ShortDuration, gaps at or above LongThreshold give LongDuration, and gaps in
        /// between are interpolated linearly.
        /// </summary>
        struct VibrationSetting
        {
            public double LongDuration;
            public double ShortDuration;
            public double LongThreshold;
            public double ShortThreshold;

            public VibrationSetting(double ld, double sd, double lt, double st)
            {
                LongDuration = ld;
                ShortDuration = sd;
                LongThreshold = lt;
                ShortThreshold = st;
                // Keeps the divisor in Get positive. Example: thresholds 800 and 750 become 749
                // and 750.
                if (ShortThreshold >= LongThreshold)
                {
                    ShortThreshold = LongThreshold - 1.0;
                }
            }

            public TimeSpan Get(TimeSpan span)
            {
                double ms = span.TotalMilliseconds;
                // Example with the defaults: a 500 ms gap gives t = (500 − 250) / 500 = 0.5, so
                // the pulse is 20·0.5 + 15·0.5 = 17.5 ms. A 100 ms gap clamps to t = 0, giving 15
                // ms.
                double t = Math.Max(0, Math.Min(1.0, (ms - ShortThreshold) / (LongThreshold - ShortThreshold)));
                return TimeSpan.FromMilliseconds(LongDuration * t + ShortDuration * (1 - t));
            }
        }

        public Task UpdateGeofence(IEnumerable<CheckinAreaData> locations)
        {
            // Returns GeofenceUtil's task as is, so the caller sees its completion and any fault.
            return GeofenceUtil.UpdateGeofences(locations);
        }

        public Task RemoveGeofence()
        {
            return GeofenceUtil.RemoveGeofences();
        }
    }
}
