/*
 * Gives static access to device facts, such as screen clearances, identifiers, tokens and feature
 * checks. Most of them come from the platform's IDeviceInfoService.
 */
namespace Lip.Player.Services
{
    using Plugin.DeviceInfo;

    using Xamarin.Forms;

    /// <summary>
    /// Forwards to the platform's IDeviceInfoService, found through DependencyService.
    /// </summary>
    public static class DeviceInfoService
    {
        /// <summary>
        /// The service is resolved again through DependencyService on every property access and is
        /// never kept here.
        /// </summary>
        static IDeviceInfoService service => DependencyService.Get<IDeviceInfoService>();

        public static float TopClearance => service.TopClearance;

        public static float BottomClearance => service.BottomClearance;

        public static string UserAgent => service.UserAgent;

        public static string DeviceID => service.DeviceID;

        public static bool CanUseAiForms => service.CanUseAiForms;

        public static bool IsSkiaAvailable => service.IsSkiaAvailable;

        public static bool IsGyroAvailable => service.IsGyroAvailable;

        public static double Density => service.Density;

        public static string FirebaseToken => service.FirebaseToken;

        /// <summary>
        /// The platform name as Xamarin.Forms reports it, e.g. "Android".
        /// </summary>
        public static string DeviceType => Device.RuntimePlatform;

        /// <summary>
        /// The model comes from the CrossDeviceInfo plugin rather than from the platform service.
        /// </summary>
        public static string DeviceModel => CrossDeviceInfo.Current.Model;
    }
}
