// Stands in for Mono.Android's Android.Content (and Android.Content.PM / .Res): contexts, intents
// and the system-service lookup of a phone. Storage lives under Android.OS.Environment's folders,
// system services are the plain stand-ins of this project, and no other apps are installed, so
// implicit intents resolve to nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Android.App;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Content
{
	public enum FileCreationMode
	{
		Private = 0,
	}

	public enum IntentUriType
	{
		None = 0,
		Intent = 1,
	}

	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract class Context : Java.Lang.Object
	{
		public const string DisplayService = "display";
		public const string NotificationService = "notification";
		public const string SensorService = "sensor";
		public const string WindowService = "window";

		static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object> ();
		static readonly ContentResolver contentResolver = new ContentResolver ();
		static readonly Android.Content.PM.PackageManager packageManager = new Android.Content.PM.PackageManager ();
		static readonly Android.Content.Res.Resources resources = new Android.Content.Res.Resources ();

		protected Context ()
		{
		}

		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public virtual ContentResolver ContentResolver => contentResolver;

		public virtual Android.Content.PM.PackageManager PackageManager => packageManager;

		public virtual Android.Content.Res.Resources Resources => resources;

		/// <summary>
		/// A fixed package name in this stub, whatever app is running; on Android this is the
		/// package of the running app.
		/// </summary>
		public virtual string PackageName => "lip.player.droid";

		/// <summary>The device's system services; one instance each per process.</summary>
		public virtual Java.Lang.Object GetSystemService (string name)
		{
			lock (services) {
				if (!services.TryGetValue (name, out var service)) {
					service = name switch {
						DisplayService => new Android.Hardware.Display.DisplayManager (),
						NotificationService => new NotificationManager (),
						SensorService => new Android.Hardware.SensorManager (),
						WindowService => new WindowManagerImpl (),
						_ => null,
					};
					if (service != null)
						services [name] = service;
				}
				return service;
			}
		}

		/// <summary>The app's private folder on the data partition (/data/data/PACKAGE on a phone).</summary>
		internal string AppDataPath => Path.Combine (Android.OS.Environment.DataDirectory.AbsolutePath, "data", PackageName);

		/// <summary>app_NAME under the app's data folder, created if absent.</summary>
		public virtual Java.IO.File GetDir (string name, FileCreationMode mode)
		{
			var path = Path.Combine (AppDataPath, "app_" + name);
			Directory.CreateDirectory (path);
			return new Java.IO.File (path);
		}

		public virtual Java.IO.File GetExternalFilesDir (string type)
		{
			return GetExternalFilesDirs (type).FirstOrDefault ();
		}

		/// <summary>
		/// One folder per storage volume, the primary first; null for a volume that is not
		/// mounted.
		/// </summary>
		public virtual Java.IO.File[] GetExternalFilesDirs (string type)
		{
			return Android.OS.Environment.StorageVolumes.Select ((root, i) => {
				if (i == 0 && Android.OS.Environment.ExternalStorageState != Android.OS.Environment.MediaMounted)
					return null;
				var path = Path.Combine (root, "Android", "data", PackageName, "files", type ?? "");
				Directory.CreateDirectory (path);
				return new Java.IO.File (path.TrimEnd (Path.DirectorySeparatorChar));
			}).ToArray ();
		}

		/// <summary>
		/// An explicit intent starts its activity; an implicit one needs an installed app to
		/// handle it.
		/// </summary>
		public virtual void StartActivity (Intent intent)
		{
			// Nothing is launched here: an intent with a ComponentType returns without effect, and
			// any other intent throws, since ResolveActivity always gives null. That includes an
			// intent given a component only through SetComponent. On Android, an explicit intent
			// starts its activity.
			if (intent.ComponentType == null && PackageManager.ResolveActivity (intent, Android.Content.PM.PackageInfoFlags.MatchDefaultOnly) == null)
				throw new ActivityNotFoundException ("No Activity found to handle " + intent);
		}
	}

	[Register ("android/content/ContextWrapper", DoNotGenerateAcw = true)]
	public class ContextWrapper : Context
	{
		public ContextWrapper ()
		{
		}

		protected ContextWrapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public class ActivityNotFoundException : Java.Lang.Exception
	{
		public ActivityNotFoundException (string message) : base (message)
		{
		}
	}

	/// <summary>Holds the device's settings tables (see Android.Provider.Settings).</summary>
	public class ContentResolver : Java.Lang.Object
	{
		internal readonly Dictionary<string, string> Settings = new Dictionary<string, string> ();
	}

	public class ComponentName : Java.Lang.Object
	{
		public ComponentName (Context context, Type type)
		{
			PackageName = context?.PackageName;
			ClassName = type.FullName;
		}

		public string PackageName { get; }

		public string ClassName { get; }
	}

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";

		readonly List<string> categories = new List<string> ();

		public Intent ()
		{
		}

		public Intent (Context packageContext, Type type)
		{
			ComponentType = type;
			Component = new ComponentName (packageContext, type);
		}

		public Intent (string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public string Action { get; set; }

		public Android.Net.Uri Data { get; set; }

		public string Package { get; set; }

		public ComponentName Component { get; private set; }

		/// <summary>The managed class an explicit intent names.</summary>
		public Type ComponentType { get; private set; }

		public Intent Selector { get; private set; }

		public ICollection<string> Categories => categories;

		public Android.OS.Bundle Extras { get; } = new Android.OS.Bundle ();

		public Intent PutExtra (string name, string value)
		{
			Extras.PutString (name, value);
			return this;
		}

		public bool HasExtra (string name) => Extras.ContainsKey (name);

		public string GetStringExtra (string name) => Extras.GetString (name);

		public Intent AddCategory (string category)
		{
			if (!categories.Contains (category))
				categories.Add (category);
			return this;
		}

		public Intent SetComponent (ComponentName component)
		{
			Component = component;
			if (component == null)
				ComponentType = null;
			return this;
		}

		public void SetSelector (Intent selector)
		{
			Selector = selector;
		}

		/// <summary>
		/// Reads "intent:" URIs (target and extras after "#Intent;", up to ";end"); any other URI
		/// becomes a view intent for it.
		/// </summary>
		public static Intent ParseUri (string uri, IntentUriType flags)
		{
			var marker = uri.IndexOf ("#Intent;", StringComparison.Ordinal);
			if (flags != IntentUriType.Intent || marker < 0)
				return new Intent (ActionView, Android.Net.Uri.Parse (uri));

			var intent = new Intent { Action = ActionView };
			var data = uri.Substring (0, marker);
			string scheme = null;
			foreach (var part in uri.Substring (marker + "#Intent;".Length).Split (';')) {
				if (part == "end")
					break;
				var eq = part.IndexOf ('=');
				if (eq < 0)
					continue;
				var key = part.Substring (0, eq);
				var value = WebUtility.UrlDecode (part.Substring (eq + 1));
				switch (key) {
				case "scheme": scheme = value; break;
				case "action": intent.Action = value; break;
				case "package": intent.Package = value; break;
				case "category": intent.AddCategory (value); break;
				// Only S. string extras are kept; every other key (such as i., B. or component) is
				// dropped in this stub, whereas Android reads them into the intent.
				default:
					if (key.StartsWith ("S.", StringComparison.Ordinal))
						intent.PutExtra (key.Substring (2), value);
					break;
				}
			}
			if (data.StartsWith ("intent:", StringComparison.Ordinal)) {
				var rest = data.Substring ("intent:".Length);
				data = rest.Length > 0 ? (scheme ?? "intent") + ":" + rest : null;
			}
			if (!string.IsNullOrEmpty (data))
				intent.Data = Android.Net.Uri.Parse (data);
			return intent;
		}

		public override string ToString () => $"Intent {{ act={Action} dat={Data} pkg={Package} cmp={Component?.ClassName} }}";
	}

	public static class ClipDataDescription
	{
		public const string MimetypeTextPlain = "text/plain";
	}

	public class ClipData : Java.Lang.Object
	{
		ClipData (string label, string text)
		{
			Label = label;
			Text = text;
		}

		public string Label { get; }

		public string Text { get; }

		public static ClipData NewPlainText (string label, string text) => new ClipData (label, text);
	}

	public interface ISharedPreferences : IJavaObject
	{
		string GetString (string key, string defValue);
	}

	class WindowManagerImpl : Java.Lang.Object, IWindowManager
	{
		public Display DefaultDisplay => Display.Default;
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum PackageInfoFlags
	{
		MatchDefaultOnly = 0x10000,
	}

	[Flags]
	public enum ConfigChanges
	{
		Orientation = 0x80,
		ScreenSize = 0x400,
	}

	public enum ScreenOrientation
	{
		Unspecified = -1,
		Landscape = 0,
		Portrait = 1,
		Sensor = 4,
		SensorLandscape = 6,
	}

	public class ResolveInfo : Java.Lang.Object
	{
	}

	/// <summary>No apps besides this one are installed, so nothing resolves an implicit intent.</summary>
	public class PackageManager : Java.Lang.Object
	{
		public ResolveInfo ResolveActivity (Intent intent, PackageInfoFlags flags)
		{
			// Always null in this stub; Android returns the best matching activity of an installed
			// app, or null only when none matches.
			return null;
		}
	}
}

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		public DisplayMetrics DisplayMetrics {
			get {
				var metrics = new DisplayMetrics ();
				Display.Default.GetMetrics (metrics);
				return metrics;
			}
		}
	}
}
