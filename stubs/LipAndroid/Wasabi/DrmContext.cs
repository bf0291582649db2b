// Stands in for the Java DRM library's com.sony.lip.android.wasabi.DrmContext. The runtime is set
// up in the folder it is given and personalised, but this device holds no DRM keys and reaches no
// licence service: every service token is refused, so no protected movie ever gets rights.
using System;
using System.IO;
using Android.Runtime;

namespace Com.Sony.Lip.Android.Wasabi
{
	[Register ("com/sony/lip/android/wasabi/DrmContext", DoNotGenerateAcw = true)]
	public static class DrmContext
	{
		static string storagePath;
		static bool personalized;

		/// <summary>Sets the runtime up with its data in path, which must exist.</summary>
		public static void Initilize (string path)
		{
			if (!Directory.Exists (path))
				throw new DrmException ("DRM storage folder does not exist: " + path);
			storagePath = path;
		}

		public static void Personalize ()
		{
			if (storagePath == null)
				throw new DrmException ("DRM runtime is not initialised");
			personalized = true;
		}

		/// <summary>Refuses the token: this device cannot take licences.</summary>
		public static void ProcessServiceToken (string token)
		{
			if (!personalized)
				throw new DrmException ("DRM runtime is not personalised");
			throw new DrmException ("Service token refused: this device holds no DRM keys");
		}
	}

	[Register ("com/sony/lip/android/wasabi/DrmException", DoNotGenerateAcw = true)]
	public class DrmException : Java.Lang.Exception
	{
		public DrmException (string message) : base (message)
		{
		}
	}
}
