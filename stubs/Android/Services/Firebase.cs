// Stands in for Xamarin.Firebase.Iid, Xamarin.Firebase.Analytics and Xamarin.Firebase.Messaging.
// No Firebase service is reached: the instance id token is made once per run, logged analytics
// events are kept in memory where a test can read them, and no push message arrives unless a run
// or test hands one to the app's messaging service.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Firebase.Iid
{
	public class FirebaseInstanceId : Java.Lang.Object
	{
		public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId ();

		/// <summary>This installation's registration token.</summary>
		public string Token { get; } = Guid.NewGuid ().ToString ("N");
	}
}

namespace Firebase.Analytics
{
	public sealed class FirebaseAnalytics : Java.Lang.Object
	{
		static readonly FirebaseAnalytics instance = new FirebaseAnalytics ();

		FirebaseAnalytics ()
		{
		}

		/// <summary>The events logged so far, oldest first.</summary>
		public IList<(string Name, Bundle Parameters)> LoggedEvents { get; } = new List<(string, Bundle)> ();

		public static FirebaseAnalytics GetInstance (Context context) => instance;

		public void LogEvent (string name, Bundle parameters)
		{
			lock (LoggedEvents)
				LoggedEvents.Add ((name, parameters));
		}
	}
}

namespace Firebase.Messaging
{
	/// <summary>The base of the app's service that the system hands each push message to.</summary>
	public class FirebaseMessagingService : Java.Lang.Object
	{
		public virtual void OnMessageReceived (RemoteMessage message)
		{
		}
	}

	public class RemoteMessage : Java.Lang.Object
	{
		public RemoteMessage (IDictionary<string, string> data) => Data = data;

		/// <summary>The message's data payload.</summary>
		public IDictionary<string, string> Data { get; }
	}
}
