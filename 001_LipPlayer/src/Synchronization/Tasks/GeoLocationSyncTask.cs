using System;
using System.Threading.Tasks;
using Lip.Player.Contexts;

namespace Lip.Player.Synchronization.Tasks
{
    /// <summary>
    /// Takes a new position fix, then refreshes the available and checkable areas and the area
    /// popups for it. IsPrecisionMode asks for a precise fix; without IsForce the task runs only
    /// once PopupContext's suggested update time has come.
    /// </summary>
    public class GeoLocationSyncTask : SynchronizationTask
    {
        public override SyncPath Path => SyncPaths.GeoLocation;

        public bool IsForce { get; set; }
        public bool IsPrecisionMode { get; set; }

        public static GeoLocationSyncTask Create()
        {
            return new GeoLocationSyncTask();
        }

        protected override async Task<bool> prepare()
        {
            if (!IsForce && DateTime.UtcNow < PopupContext.Instance.SuggestedGeolocationUpdateTime) return false;

            return GeolocationContext.LocationAvailable && await GeolocationContext.CheckLocationPermission();
        }

        protected override async Task execute()
        {
            await GeolocationContext.Instance.UpdateCurrentLocation(IsPrecisionMode);
            await GeolocationContext.Instance.UpdateAvailableAreas();
            GeolocationContext.Instance.UpdateCheckableAreas();
            // The areas are already refreshed for the new fix, so the popups skip their own
            // location update.
            await PopupContext.Instance.UpdateAreas(true);
        }
    }
}
