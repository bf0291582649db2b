// Stands in for Mono.Android's Android.Util, Android.Net, Android.Database, Android.Animation,
// Android.Preferences and Android.Provider types the app uses. Settings live in the device's
// ContentResolver (ADB off, an ANDROID_ID made once per run); preferences are kept in memory;
// an animation jumps straight to its end value, as nothing is drawn in between.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.Util
{
	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; }

		public int WidthPixels { get; set; }

		public int HeightPixels { get; set; }
	}

	[Register ("android/util/AttributeSet", "", "Android.Util.IAttributeSetInvoker")]
	public interface IAttributeSet : IJavaObject
	{
	}
}

namespace Android.Net
{
	public abstract class Uri : Java.Lang.Object
	{
		public abstract string Scheme { get; }

		/// <summary>Any string parses; the scheme is what comes before the first ':' if it is one.</summary>
		public static Uri Parse (string uriString) => new StringUri (uriString);

		sealed class StringUri : Uri
		{
			readonly string uriString;

			public StringUri (string uriString)
			{
				this.uriString = uriString;
			}

			public override string Scheme {
				get {
					var colon = uriString.IndexOf (':');
					if (colon <= 0)
						return null;
					var scheme = uriString.Substring (0, colon);
					return char.IsLetter (scheme [0]) && scheme.All (c => char.IsLetterOrDigit (c) || c == '+' || c == '-' || c == '.') ? scheme : null;
				}
			}

			public override string ToString () => uriString;
		}
	}
}

namespace Android.Database
{
	public abstract class DataSetObserver : Java.Lang.Object
	{
		public virtual void OnChanged ()
		{
		}
	}
}

namespace Android.Animation
{
	public class ObjectAnimator : Java.Lang.Object
	{
		readonly Java.Lang.Object target;
		readonly string propertyName;
		readonly float[] values;

		ObjectAnimator (Java.Lang.Object target, string propertyName, float[] values)
		{
			this.target = target;
			this.propertyName = propertyName;
			this.values = values;
		}

		public long Duration { get; private set; } = 300;

		public static ObjectAnimator OfFloat (Java.Lang.Object target, string propertyName, params float[] values)
		{
			return new ObjectAnimator (target, propertyName, values);
		}

		public ObjectAnimator SetDuration (long duration)
		{
			Duration = duration;
			return this;
		}

		/// <summary>Sets the property to its last value at once.</summary>
		public void Start ()
		{
			// Only a public C# property with exactly this name is found, so "alpha" does nothing
			// on a property named Alpha, and Duration is never used. Android instead calls the
			// matching setter (setAlpha) over the given duration.
			if (values.Length > 0)
				target.GetType ().GetProperty (propertyName)?.SetValue (target, values [values.Length - 1]);
		}
	}
}

namespace Android.Preferences
{
	public static class PreferenceManager
	{
		static readonly SharedPreferences defaults = new SharedPreferences ();

		public static ISharedPreferences GetDefaultSharedPreferences (Context context) => defaults;

		/// <summary>A preferences file; this device has none stored.</summary>
		class SharedPreferences : Java.Lang.Object, ISharedPreferences
		{
			readonly Dictionary<string, string> values = new Dictionary<string, string> ();

			public string GetString (string key, string defValue)
			{
				lock (values)
					return values.TryGetValue (key, out var value) ? value : defValue;
			}
		}
	}
}

namespace Android.Provider
{
	public static class Settings
	{
		public class SettingNotFoundException : Java.Lang.Exception
		{
			public SettingNotFoundException (string name) : base (name)
			{
			}
		}

		static string Get (ContentResolver resolver, string name)
		{
			lock (resolver.Settings)
				return resolver.Settings.TryGetValue (name, out var value) ? value : null;
		}

		static void Put (ContentResolver resolver, string name, string value)
		{
			lock (resolver.Settings)
				resolver.Settings [name] = value;
		}

		public static class Secure
		{
			public const string AndroidId = "android_id";

			public static string GetString (ContentResolver resolver, string name)
			{
				lock (resolver.Settings) {
					// The ID is made on the first read and kept only in memory, so every run gets
					// a new one; Android returns the device's stored ID.
					if (name == AndroidId && !resolver.Settings.ContainsKey (name))
						resolver.Settings [name] = Guid.NewGuid ().ToString ("N").Substring (0, 16);
					return Get (resolver, name);
				}
			}

			public static bool PutString (ContentResolver resolver, string name, string value)
			{
				Put (resolver, name, value);
				return true;
			}
		}

		public static class Global
		{
			public const string AdbEnabled = "adb_enabled";

			/// <summary>USB debugging is off unless a test switches it on.</summary>
			public static int GetInt (ContentResolver resolver, string name)
			{
				var value = Get (resolver, name) ?? (name == AdbEnabled ? "0" : null);
				if (value == null || !int.TryParse (value, out var number))
					throw new SettingNotFoundException (name);
				return number;
			}

			public static bool PutInt (ContentResolver resolver, string name, int value)
			{
				Put (resolver, name, value.ToString ());
				return true;
			}
		}
	}
}
