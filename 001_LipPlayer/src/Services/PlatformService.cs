/*
 * Gives static access to platform actions: screen type, app shutdown, secure playback and device
 * states, short vibration, an older identifier, and geofence updates.
 */
namespace Lip.Player.Services
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Lip.Player.Model;

    using Xamarin.Forms;

    /// <summary>
    /// Forwards to the platform's IPlatformService, found through DependencyService.
    /// </summary>
    public static class PlatformService
    {
        /// <summary>
        /// Looked up through DependencyService on every member access.
        /// </summary>
        static IPlatformService service => DependencyService.Get<IPlatformService>();

        public static void SetScreenType(ScrrenType screenType) => service.SetScreenType(screenType);

        public static void ShutdownApp() => service.ShutdownApp();

        public static SecurePlaybackState SecurePlaybackState => service.SecurePlaybackState;

        public static SecureDeviceState SecureDeviceState => service.SecureDeviceState;

        public static void VibrateShort() => service.VibrateShort();

        public static string OldIdentify => service.OldIdentify;

        /// <summary>
        /// Passes the check-in areas to the platform to use as geofences; awaiting the task waits
        /// for the platform to finish.
        /// </summary>
        public static Task UpdateGeofence(IEnumerable<CheckinAreaData> locations) => service.UpdateGeofence(locations);

        /// <summary>
        /// Removes the geofences through the platform; it takes no list of areas.
        /// </summary>
        public static Task RemoveGeofence() => service.RemoveGeofence();
    }
}
