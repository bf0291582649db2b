// Stands in for Xamarin.GooglePlayServices.Basement and .Location. Play services count as
// installed; the geofencing client keeps the geofences it is given, as the location service
// would, and a test plays the device moving into a fence with ReportTransition, which sends the
// registered PendingIntent with the event, as Play services does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Android.Gms.Common
{
	public static class ConnectionResult
	{
		public const int Success = 0;
		public const int ServiceMissing = 1;
	}

	public class GoogleApiAvailability : Java.Lang.Object
	{
		public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability ();

		public int IsGooglePlayServicesAvailable (Context context) => ConnectionResult.Success;

		public bool IsUserResolvableError (int errorCode) => errorCode == ConnectionResult.ServiceMissing;

		public string GetErrorString (int errorCode) => errorCode == ConnectionResult.Success ? "SUCCESS" : "SERVICE_MISSING";
	}
}

namespace Android.Gms.Location
{
	public interface IGeofence : IJavaObject
	{
		string RequestId { get; }
	}

	public static class Geofence
	{
		public const int GeofenceTransitionEnter = 1;
		public const int GeofenceTransitionExit = 2;
	}

	/// <summary>A circular geofence as built by GeofenceBuilder.</summary>
	public sealed class ParcelableGeofence : Java.Lang.Object, IGeofence
	{
		internal ParcelableGeofence (string requestId, double latitude, double longitude, float radius, long expirationDuration, int transitionTypes, int notificationResponsiveness)
		{
			RequestId = requestId;
			Latitude = latitude;
			Longitude = longitude;
			Radius = radius;
			ExpirationDuration = expirationDuration;
			TransitionTypes = transitionTypes;
			NotificationResponsiveness = notificationResponsiveness;
		}

		public string RequestId { get; }

		public double Latitude { get; }

		public double Longitude { get; }

		public float Radius { get; }

		public long ExpirationDuration { get; }

		public int TransitionTypes { get; }

		public int NotificationResponsiveness { get; }
	}

	public class GeofenceBuilder : Java.Lang.Object
	{
		string requestId;
		double latitude, longitude;
		float radius;
		long? expirationDuration;
		int transitionTypes;
		int notificationResponsiveness;
		bool hasRegion;

		public GeofenceBuilder SetRequestId (string requestId)
		{
			this.requestId = requestId;
			return this;
		}

		public GeofenceBuilder SetCircularRegion (double latitude, double longitude, float radius)
		{
			this.latitude = latitude;
			this.longitude = longitude;
			this.radius = radius;
			hasRegion = true;
			return this;
		}

		public GeofenceBuilder SetExpirationDuration (long durationMillis)
		{
			expirationDuration = durationMillis;
			return this;
		}

		public GeofenceBuilder SetTransitionTypes (int transitionTypes)
		{
			this.transitionTypes = transitionTypes;
			return this;
		}

		public GeofenceBuilder SetNotificationResponsiveness (int notificationResponsivenessMs)
		{
			notificationResponsiveness = notificationResponsivenessMs;
			return this;
		}

		public IGeofence Build ()
		{
			if (requestId == null)
				throw new Java.Lang.IllegalArgumentException ("Request ID not set.");
			if (transitionTypes == 0)
				throw new Java.Lang.IllegalArgumentException ("Transitions types not set.");
			if (!hasRegion)
				throw new Java.Lang.IllegalArgumentException ("Geofence region not set.");
			if (expirationDuration == null)
				throw new Java.Lang.IllegalArgumentException ("Expiration not set.");
			return new ParcelableGeofence (requestId, latitude, longitude, radius, expirationDuration.Value, transitionTypes, notificationResponsiveness);
		}
	}

	public class GeofencingRequest : Java.Lang.Object
	{
		public const int InitialTriggerEnter = 1;

		GeofencingRequest (IList<IGeofence> geofences, int initialTrigger)
		{
			Geofences = geofences;
			InitialTrigger = initialTrigger;
		}

		public IList<IGeofence> Geofences { get; }

		public int InitialTrigger { get; }

		public class Builder : Java.Lang.Object
		{
			readonly List<IGeofence> geofences = new List<IGeofence> ();
			int initialTrigger = InitialTriggerEnter;

			public Builder SetInitialTrigger (int initialTrigger)
			{
				this.initialTrigger = initialTrigger;
				return this;
			}

			public Builder AddGeofence (IGeofence geofence)
			{
				geofences.Add (geofence);
				return this;
			}

			public GeofencingRequest Build ()
			{
				if (geofences.Count == 0)
					throw new Java.Lang.IllegalArgumentException ("No geofence has been added to this request.");
				return new GeofencingRequest (geofences.AsReadOnly (), initialTrigger);
			}
		}
	}

	public static class LocationServices
	{
		static readonly GeofencingClient client = new GeofencingClient ();

		public static GeofencingClient GetGeofencingClient (Context context) => client;
	}

	public class GeofencingClient : Java.Lang.Object
	{
		readonly List<(IGeofence Geofence, PendingIntent Intent)> registered = new List<(IGeofence, PendingIntent)> ();

		/// <summary>The geofences in force, in the order they were added.</summary>
		public IList<IGeofence> Geofences {
			get {
				lock (registered)
					return registered.Select (r => r.Geofence).ToList ();
			}
		}

		/// <summary>A geofence replaces one with the same request id.</summary>
		public Task AddGeofencesAsync (GeofencingRequest request, PendingIntent pendingIntent)
		{
			lock (registered) {
				foreach (var geofence in request.Geofences) {
					registered.RemoveAll (r => r.Geofence.RequestId == geofence.RequestId);
					registered.Add ((geofence, pendingIntent));
				}
			}
			return Task.CompletedTask;
		}

		public Task RemoveGeofencesAsync (PendingIntent pendingIntent)
		{
			lock (registered)
				registered.RemoveAll (r => r.Intent == pendingIntent);
			return Task.CompletedTask;
		}

		/// <summary>
		/// The device crossed the fences named: each fence's PendingIntent is sent with the event.
		/// </summary>
		public void ReportTransition (int transition, params string[] requestIds)
		{
			List<(IGeofence Geofence, PendingIntent Intent)> crossed;
			lock (registered)
				crossed = registered.Where (r => requestIds.Contains (r.Geofence.RequestId)).ToList ();
			foreach (var group in crossed.GroupBy (r => r.Intent)) {
				var fillIn = new Intent ();
				GeofencingEvent.Put (fillIn, transition, group.Select (r => r.Geofence).ToList ());
				group.Key.Send (group.Key.Context, 0, fillIn);
			}
		}
	}

	public class GeofencingEvent : Java.Lang.Object
	{
		const string TransitionKey = "com.google.android.location.intent.extra.transition";
		const string GeofencesKey = "com.google.android.location.intent.extra.geofence_list";

		GeofencingEvent (int transition, IList<IGeofence> geofences)
		{
			GeofenceTransition = transition;
			TriggeringGeofences = geofences;
		}

		public int GeofenceTransition { get; }

		public IList<IGeofence> TriggeringGeofences { get; }

		public bool HasError => false;

		internal static void Put (Intent intent, int transition, IList<IGeofence> geofences)
		{
			intent.Extras.Put (TransitionKey, transition);
			intent.Extras.Put (GeofencesKey, geofences);
		}

		/// <summary>The event an intent from Play services carries; null for any other intent.</summary>
		public static GeofencingEvent FromIntent (Intent intent)
		{
			if (!(intent.Extras.Get (GeofencesKey) is IList<IGeofence> geofences))
				return null;
			return new GeofencingEvent ((int) intent.Extras.Get (TransitionKey), geofences);
		}
	}
}
