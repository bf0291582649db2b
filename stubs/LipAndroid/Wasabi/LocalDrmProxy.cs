// Stands in for the Java DRM library's local proxy (the class behind its DrmProxy interface),
// which would serve a protected movie decrypted on a local address. No licence is ever granted
// here (DrmContext refuses every token), so starting it reports "no rights" to its listener and no
// address is served.
using System;
using Android.Runtime;

namespace Com.Sony.Lip.Android.Wasabi
{
	public class LocalDrmProxy : Java.Lang.Object, IDrmProxy
	{
		/// <summary>Error code reported when the movie has no licence on this device.</summary>
		public const int ErrorNoRights = 1;

		IDrmProxyListener listener;

		public bool IsDash { get; set; }

		public string ProxyUrl { get; private set; }

		public string Srouce { get; private set; }

		public void SetListener (IDrmProxyListener p0)
		{
			listener = p0;
		}

		public void SetSource (string p0)
		{
			Srouce = p0;
		}

		public void Start ()
		{
			ProxyUrl = null;
			listener?.OnErrorNotification (ErrorNoRights, "No rights for " + Srouce);
		}

		public void Stop ()
		{
			ProxyUrl = null;
		}
	}
}
