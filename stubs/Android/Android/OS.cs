// Stands in for Mono.Android's Android.OS: the build description of the phone (a test may set
// it), bundles, the storage folders of the device (kept under the machine's temp folder) and file
// system statistics read from the machine itself.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Runtime;

namespace Android.OS
{
	public enum BuildVersionCodes
	{
		Lollipop = 21,
		LollipopMr1 = 22,
		M = 23,
		N = 24,
		O = 26,
		P = 28,
	}

	public static class Build
	{
		/// <summary>The phone's brand; a test may set another.</summary>
		public static string Brand { get; set; } = "generic";

		public static class VERSION
		{
			/// <summary>The phone's API level; a test may set another.</summary>
			public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.P;
		}
	}

	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public void PutString (string key, string value)
		{
			lock (values)
				values [key] = value;
		}

		public string GetString (string key)
		{
			lock (values)
				return values.TryGetValue (key, out var value) ? value as string : null;
		}

		public bool ContainsKey (string key)
		{
			lock (values)
				return values.ContainsKey (key);
		}

		public ICollection<string> KeySet ()
		{
			lock (values)
				return new List<string> (values.Keys);
		}

		public void PutAll (Bundle bundle)
		{
			lock (bundle.values)
				lock (values)
					foreach (var entry in bundle.values)
						values [entry.Key] = entry.Value;
		}

		internal void Put (string key, object value)
		{
			lock (values)
				values [key] = value;
		}

		internal object Get (string key)
		{
			lock (values)
				return values.TryGetValue (key, out var value) ? value : null;
		}
	}

	public class Environment : Java.Lang.Object
	{
		public const string MediaMounted = "mounted";
		public const string MediaUnmounted = "unmounted";

		static readonly string root = Path.Combine (Path.GetTempPath (), "lip-android");

		/// <summary>State of the primary shared storage; a test may unmount it.</summary>
		public static string ExternalStorageState { get; set; } = MediaMounted;

		/// <summary>The device's data partition.</summary>
		public static Java.IO.File DataDirectory { get; set; } = new Java.IO.File (Path.Combine (root, "data"));

		/// <summary>
		/// Roots of the device's storage volumes, the primary first; a test may add a secondary
		/// volume such as an SD card.
		/// </summary>
		public static List<string> StorageVolumes { get; } = new List<string> { Path.Combine (root, "storage", "emulated", "0") };
	}

	/// <summary>Statistics of the file system that holds path, read from this machine.</summary>
	public class StatFs : Java.Lang.Object
	{
		const long blockSize = 4096;
		readonly DriveInfo drive;

		public StatFs (string path)
		{
			if (!Directory.Exists (path) && !File.Exists (path))
				throw new ArgumentException ("Invalid path: " + path);
			drive = new DriveInfo (Path.GetFullPath (path));
		}

		public long BlockSizeLong => blockSize;

		public long AvailableBlocksLong => drive.AvailableFreeSpace / blockSize;
	}

	[Register ("android/os/Handler", DoNotGenerateAcw = true)]
	public class Handler : Java.Lang.Object
	{
	}
}
