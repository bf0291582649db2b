// Stands in for Mono.Android's Android.App: the activity and application objects of a phone, its
// notification manager (which keeps what is posted, as a status bar would) and pending intents.
// Nothing is drawn; the lifecycle calls the Android framework would make are started by the host
// through the Perform* methods.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }

		public string Icon { get; set; }

		public bool MainLauncher { get; set; }

		public ConfigChanges ConfigurationChanges { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string[] actions) => Actions = actions;

		public string[] Actions { get; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class BroadcastReceiverAttribute : Attribute
	{
		public bool Enabled { get; set; }

		public bool Exported { get; set; }
	}

	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public class Activity : ContextThemeWrapper
	{
		Window window;

		public Activity ()
		{
		}

		protected Activity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public virtual ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;

		public virtual Window Window => window ??= new Window (this);

		public virtual IWindowManager WindowManager => (IWindowManager) GetSystemService (WindowService);

		/// <summary>The intent that started the activity.</summary>
		public virtual Intent Intent { get; set; } = new Intent ();

		public Application Application => Application.Instance;

		protected virtual void OnCreate (Bundle savedInstanceState)
		{
		}

		protected virtual void OnStart ()
		{
		}

		protected virtual void OnResume ()
		{
		}

		protected virtual void OnPause ()
		{
		}

		protected virtual void OnStop ()
		{
		}

		protected virtual void OnDestroy ()
		{
		}

		// The calls the Android framework makes when the activity moves through its lifecycle.

		/// <summary>Set once the activity has been asked to finish.</summary>
		public bool IsFinishing { get; private set; }

		/// <summary>Finishes this activity and those below it in the task: the app's screens close.</summary>
		public void FinishAffinity () => IsFinishing = true;

		public void PerformCreate (Bundle savedInstanceState)
		{
			// As on a phone, the app's own files folder exists before the app runs; the app finds it
			// as the documents folder (SpecialFolder.MyDocuments), which .NET here reads from XDG_DOCUMENTS_DIR.
			var files = System.IO.Path.Combine (AppDataPath, "files");
			System.IO.Directory.CreateDirectory (files);
			System.Environment.SetEnvironmentVariable ("XDG_DOCUMENTS_DIR", files);
			OnCreate (savedInstanceState);
			Application.Instance.Dispatch (c => c.OnActivityCreated (this, savedInstanceState));
		}

		public void PerformStart ()
		{
			OnStart ();
			Application.Instance.Dispatch (c => c.OnActivityStarted (this));
		}

		public void PerformResume ()
		{
			OnResume ();
			Application.Instance.Dispatch (c => c.OnActivityResumed (this));
		}

		public void PerformPause ()
		{
			OnPause ();
			Application.Instance.Dispatch (c => c.OnActivityPaused (this));
		}

		public void PerformStop ()
		{
			OnStop ();
			Application.Instance.Dispatch (c => c.OnActivityStopped (this));
		}

		public void PerformDestroy ()
		{
			OnDestroy ();
			Application.Instance.Dispatch (c => c.OnActivityDestroyed (this));
		}
	}

	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : ContextWrapper
	{
		internal static readonly Application Instance = new Application ();

		readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks> ();

		public Application ()
		{
		}

		protected Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>The application's context.</summary>
		public static Context Context => Instance;

		public void RegisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback)
		{
			lock (callbacks)
				callbacks.Add (callback);
		}

		public void UnregisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback)
		{
			lock (callbacks)
				callbacks.Remove (callback);
		}

		internal void Dispatch (Action<IActivityLifecycleCallbacks> call)
		{
			IActivityLifecycleCallbacks[] current;
			lock (callbacks)
				current = callbacks.ToArray ();
			foreach (var callback in current)
				call (callback);
		}

		public interface IActivityLifecycleCallbacks : IJavaObject
		{
			void OnActivityCreated (Activity activity, Bundle savedInstanceState);

			void OnActivityStarted (Activity activity);

			void OnActivityResumed (Activity activity);

			void OnActivityPaused (Activity activity);

			void OnActivityStopped (Activity activity);

			void OnActivityDestroyed (Activity activity);
		}
	}

	[Register ("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		public abstract void OnReceive (Context context, Intent intent);
	}

	public enum NotificationImportance
	{
		None = 0,
		Min = 1,
		Low = 2,
		Default = 3,
		High = 4,
	}

	[Flags]
	public enum NotificationDefaults
	{
		Sound = 1,
		Vibrate = 2,
		Lights = 4,
	}

	[Flags]
	public enum PendingIntentFlags
	{
		OneShot = 0x40000000,
		UpdateCurrent = 0x08000000,
	}

	public class NotificationChannel : Java.Lang.Object
	{
		public NotificationChannel (string id, Java.Lang.ICharSequence name, NotificationImportance importance)
		{
			Id = id;
			Name = name?.ToString ();
			Importance = importance;
		}

		public string Id { get; }

		public string Name { get; }

		public NotificationImportance Importance { get; }

		public string Description { get; set; }
	}

	/// <summary>A posted notification; title and text sit in Extras as on Android.</summary>
	public class Notification : Java.Lang.Object
	{
		public const string ExtraTitle = "android.title";
		public const string ExtraText = "android.text";

		public Bundle Extras { get; } = new Bundle ();

		public string ChannelId { get; set; }

		public PendingIntent ContentIntent { get; set; }

		public int Defaults { get; set; }

		public int Icon { get; set; }

		public Android.Graphics.Bitmap LargeIcon { get; set; }
	}

	/// <summary>Keeps the channels and the notifications on show, as the status bar does.</summary>
	public class NotificationManager : Java.Lang.Object
	{
		readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel> ();
		readonly Dictionary<int, Notification> active = new Dictionary<int, Notification> ();

		public void CreateNotificationChannel (NotificationChannel channel)
		{
			lock (channels)
				channels [channel.Id] = channel;
		}

		public NotificationChannel GetNotificationChannel (string channelId)
		{
			lock (channels)
				return channels.TryGetValue (channelId, out var channel) ? channel : null;
		}

		/// <summary>A notification with the same id replaces the one on show.</summary>
		public void Notify (int id, Notification notification)
		{
			lock (active)
				active [id] = notification;
		}

		public void CancelAll ()
		{
			lock (active)
				active.Clear ();
		}

		public Android.Service.Notification.StatusBarNotification[] GetActiveNotifications ()
		{
			lock (active)
				return active.Select (a => new Android.Service.Notification.StatusBarNotification (a.Key, a.Value)).ToArray ();
		}
	}

	/// <summary>An intent to be started later, as an activity or as a broadcast.</summary>
	public class PendingIntent : Java.Lang.Object
	{
		readonly bool broadcast;

		PendingIntent (Context context, int requestCode, Intent intent, PendingIntentFlags flags, bool broadcast)
		{
			Context = context;
			RequestCode = requestCode;
			Intent = intent;
			Flags = flags;
			this.broadcast = broadcast;
		}

		public Context Context { get; }

		public int RequestCode { get; }

		public Intent Intent { get; }

		public PendingIntentFlags Flags { get; }

		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			return new PendingIntent (context, requestCode, intent, flags, false);
		}

		public static PendingIntent GetBroadcast (Context context, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			return new PendingIntent (context, requestCode, intent, flags, true);
		}

		/// <summary>
		/// Sends the intent with the extras of fillIn added; a broadcast goes to a new instance of
		/// the receiver class the intent names.
		/// </summary>
		public void Send (Context context, int code, Intent fillIn)
		{
			var intent = new Intent (Context, Intent.ComponentType);
			intent.Extras.PutAll (Intent.Extras);
			if (fillIn != null)
				intent.Extras.PutAll (fillIn.Extras);
			if (broadcast) {
				var receiver = (BroadcastReceiver) Activator.CreateInstance (Intent.ComponentType);
				receiver.OnReceive (context ?? Context, intent);
			} else {
				(context ?? Context).StartActivity (intent);
			}
		}
	}
}

namespace Android.Service.Notification
{
	public class StatusBarNotification : Java.Lang.Object
	{
		internal StatusBarNotification (int id, Android.App.Notification notification)
		{
			Id = id;
			Notification = notification;
		}

		public int Id { get; }

		public Android.App.Notification Notification { get; }
	}
}
