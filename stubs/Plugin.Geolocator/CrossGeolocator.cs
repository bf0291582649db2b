// Stands in for Xam.Plugin.Geolocator: a location provider whose fix is what the run or test gives it,
// through Position or the LIP_POSITION environment variable ("latitude,longitude", invariant culture).
// Without a fix, GetPositionAsync waits out its timeout and is cancelled, as when no fix arrives.
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator
{
	public static class CrossGeolocator
	{
		public static bool IsSupported => true;

		public static GeolocatorImplementation Current { get; } = new GeolocatorImplementation();
	}

	public class GeolocatorImplementation
	{
		public GeolocatorImplementation()
		{
			var setting = Environment.GetEnvironmentVariable("LIP_POSITION");
			if (string.IsNullOrWhiteSpace(setting))
				return;
			var parts = setting.Split(',');
			Position = new Position(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture));
		}

		/// <summary>The device's fix; null while it has none.</summary>
		public Position Position { get; set; }

		public bool IsGeolocationEnabled { get; set; } = true;

		public bool IsGeolocationAvailable { get; set; } = true;

		public double DesiredAccuracy { get; set; } = 100;

		public async Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false)
		{
			var position = Position;
			if (position != null)
				return new Position(position.Latitude, position.Longitude);
			await Task.Delay(timeout ?? Timeout.InfiniteTimeSpan, token ?? CancellationToken.None);
			throw new TaskCanceledException("No position within the timeout.");
		}

		public Task<Position> GetLastKnownLocationAsync()
		{
			var position = Position;
			return Task.FromResult(position == null ? null : new Position(position.Latitude, position.Longitude));
		}
	}
}

namespace Plugin.Geolocator.Abstractions
{
	public class Position
	{
		public Position()
		{
		}

		public Position(double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public double Latitude { get; set; }

		public double Longitude { get; set; }
	}
}
