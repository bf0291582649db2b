// Stands in for the Java VM's object references behind Xamarin.Android's JNI layer. No Java VM
// runs here: a "handle" is a number handed out by this table. Managed peers (Java.Lang.Object and
// Java.Lang.Throwable) are found again by their handle; strings, arrays and maps passed "to Java"
// are kept here until their local reference is deleted.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Java.Interop
{
	internal static class JniHandles
	{
		static long next = 0x1000;
		static readonly object gate = new object ();
		static readonly Dictionary<IntPtr, WeakReference> peers = new Dictionary<IntPtr, WeakReference> ();
		static readonly Dictionary<IntPtr, object> values = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<string, IntPtr> names = new Dictionary<string, IntPtr> ();

		public static IntPtr NewHandle ()
		{
			return new IntPtr (Interlocked.Increment (ref next));
		}

		public static void RegisterPeer (IntPtr handle, object peer)
		{
			lock (gate)
				peers [handle] = new WeakReference (peer);
		}

		public static void UnregisterPeer (IntPtr handle)
		{
			lock (gate)
				peers.Remove (handle);
		}

		/// <summary>A new handle for a plain value (string, array, map) passed across.</summary>
		public static IntPtr NewValue (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			var handle = NewHandle ();
			lock (gate)
				values [handle] = value;
			return handle;
		}

		public static void DeleteValue (IntPtr handle)
		{
			lock (gate)
				values.Remove (handle);
		}

		/// <summary>The peer or value a handle refers to, or null.</summary>
		public static object Resolve (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (gate) {
				if (peers.TryGetValue (handle, out var peer))
					return peer.Target;
				values.TryGetValue (handle, out var value);
				return value;
			}
		}

		/// <summary>One stable number per name, used for class references and method ids.</summary>
		public static IntPtr Named (string name)
		{
			lock (gate) {
				if (!names.TryGetValue (name, out var handle)) {
					handle = NewHandle ();
					names [name] = handle;
				}
				return handle;
			}
		}

		public static string NameOf (IntPtr handle)
		{
			lock (gate) {
				foreach (var entry in names)
					if (entry.Value == handle)
						return entry.Key;
			}
			return null;
		}
	}
}
