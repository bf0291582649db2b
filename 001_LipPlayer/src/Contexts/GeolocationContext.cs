/*
 * Holds the device position and the check-in areas from the repository in one shared instance. The
 * position comes from the geolocator plugin, either as a quick last-known fix or as a fresh one,
 * or from values passed in. UpdateAvailableAreas reloads the areas and sets or removes geofences,
 * and UpdateCheckableAreas picks the areas that are open now and contain the position. Errors are
 * swallowed, so earlier values remain.
 */
using Lip.Player.Model;
using Lip.Player.Services;
using Lip.Player.Util;
using Plugin.Geolocator;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Lip.Player.Contexts {
	public class GeolocationContext {
		public static GeolocationContext Instance { get; } = new GeolocationContext();

		public static bool LocationAvailable =>
			CrossGeolocator.IsSupported && CrossGeolocator.Current.IsGeolocationEnabled && CrossGeolocator.Current.IsGeolocationAvailable;

		/// <summary>
		/// Any exception from the permission plugin is treated as not granted.
		/// </summary>
		public static async Task<bool> CheckLocationPermission() {
			try {
				if (await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Location) == PermissionStatus.Granted)
					return true;
			} catch (Exception) { }
			return false;
		}

		private IEnumerable<CheckinAreaData> availableAreas;
		private IEnumerable<CheckinAreaData> checkableAreas;
		private Loc? currentLoc;

		private GeolocationContext() { }

		/// <summary>
		/// Never null: a new empty list is returned when nothing has been loaded.
		/// </summary>
		public IEnumerable<CheckinAreaData> AvailableAreas => availableAreas ?? new List<CheckinAreaData>();
		public IEnumerable<CheckinAreaData> CheckableAreas => checkableAreas ?? new List<CheckinAreaData>();

		public int CheckableAreaCount => checkableAreas?.Count() ?? 0;

		public Loc? CurrentLocation => currentLoc;

		public async Task UpdateAvailableAreas() {
			try {
				availableAreas = await Repositories.GetAvailableCheckinAreas();

				// Geofences are kept only when a position is known and check-in push is enabled.
				// The areas used are those that do not contain the position, nearest first. The
				// query is deferred, so it is evaluated again for the geofence call.
				if (currentLoc.HasValue && Repositories.Setting.Value.EnableCheckinPush) {
					var loc = currentLoc.Value;
					var areas = AvailableAreas.Where((ca) => !ca.IsInArea(loc))
						.OrderBy((ca) => ca.GetDistance(loc));
					foreach (var area in areas) {
						await Repositories.GetOrCreate(area);
					}
					await PlatformService.UpdateGeofence(areas);
				} else {
					await PlatformService.RemoveGeofence();
				}
			} catch (Exception) { }
		}

		public void UpdateCurrentLocationWithValue(double lat, double lon) => currentLoc = new Loc(lat, lon);
		public void UpdateCurrentLocationWithValue(Loc loc) => currentLoc = loc;

		public async Task UpdateCurrentLocationFast() {
			try {
				var loc = await CrossGeolocator.Current.GetLastKnownLocationAsync();
				// A null last-known location clears any earlier position.
				currentLoc = loc?.ToLoc();
			} catch (Exception) { }
		}

		public async Task UpdateCurrentLocation(bool isHigh = false) {
			try {
				// High accuracy asks for 50 m within 15 s, otherwise 100 m within 10 s. On a
				// timeout the earlier position is kept.
				CrossGeolocator.Current.DesiredAccuracy = (isHigh ? 50 : 100); // メートル
				var loc = await CrossGeolocator.Current.GetPositionAsync(TimeSpan.FromSeconds(isHigh ? 15 : 10));
				currentLoc = loc.ToLoc();
			} catch (Exception) { }
		}

		public void UpdateCheckableAreas() {
			// With no position or no areas the result becomes null, so CheckableAreaCount reads 0.
			if (currentLoc.HasValue && AvailableAreas != null && AvailableAreas.Count() > 0) {
				var loc = currentLoc.Value;
				// Deferred query: AvailableAtNow is checked each time the result is enumerated,
				// not when this method runs.
				checkableAreas = AvailableAreas.Where((ca) =>
					ca.AvailableAtNow() && ca.IsInArea(loc));
			} else
				checkableAreas = null;
		}
	}
}
