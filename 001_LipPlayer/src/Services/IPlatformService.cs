/*
 * Gathers platform operations for shared code: screen type, app shutdown, vibration, secure
 * playback and device state, an old identifier, and geofences.
 */
namespace Lip.Player.Services
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Lip.Player.Model;

    public interface IPlatformService
    {
        void SetScreenType(ScrrenType screenType);

        void ShutdownApp();

        SecurePlaybackState SecurePlaybackState { get; }

        SecureDeviceState SecureDeviceState { get; }

        void VibrateShort();

        string OldIdentify { get; }

        /// <summary>
        /// Returns a Task, so callers can await the geofence update.
        /// </summary>
        Task UpdateGeofence(IEnumerable<CheckinAreaData> locations);

        Task RemoveGeofence();
    }
}
