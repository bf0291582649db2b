/*
 * Exposes three static Java methods of com/google/vr/sdk/base/AndroidCompat to managed code
 * through JNI. Each wrapper puts an Activity handle and a boolean into a two-slot stack buffer. It
 * then calls the static method through the shared _members table, using a key made of the method
 * name and its JNI signature. The two methods that return a boolean pass the Java result back
 * unchanged. The only constructor is internal and adopts an existing Java reference, so outside
 * code does not create instances.
 */
#nullable restore
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.VR.Sdk.Base
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='AndroidCompat']"
	[global::Android.Runtime.Register ("com/google/vr/sdk/base/AndroidCompat", DoNotGenerateAcw=true)]
	public sealed class AndroidCompat : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class lookup and the method IDs, keyed by strings such as
		/// "setVrModeEnabled.(Landroid/app/Activity;Z)Z"; every property and call in this class
		/// goes through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/vr/sdk/base/AndroidCompat", typeof (AndroidCompat));

		internal new static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}


		/// <summary>
		/// Gives the Java.Lang.Object base this class's JNI handle and managed type, which it
		/// compares with the runtime type of an instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		/// <summary>
		/// Wraps a Java reference that already exists; transfer says whether this wrapper takes
		/// ownership of that handle.
		/// </summary>
		internal AndroidCompat (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='AndroidCompat']/method[@name='setSustainedPerformanceMode' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("setSustainedPerformanceMode", "(Landroid/app/Activity;Z)V", "")]
		public static unsafe void SetSustainedPerformanceMode (global::Android.App.Activity? p0, bool p1)
		{
			const string __id = "setSustainedPerformanceMode.(Landroid/app/Activity;Z)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null Activity is passed to Java as a null reference (IntPtr.Zero) instead of
				// failing in managed code.
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				// The key is the Java method name, a dot, then its JNI signature, where Z means
				// boolean and V means void; if it does not match the Java class, the lookup fails
				// when the method is called.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='AndroidCompat']/method[@name='setVrModeEnabled' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("setVrModeEnabled", "(Landroid/app/Activity;Z)Z", "")]
		public static unsafe bool SetVrModeEnabled (global::Android.App.Activity? p0, bool p1)
		{
			const string __id = "setVrModeEnabled.(Landroid/app/Activity;Z)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				// The Java boolean is returned as is, with no managed fallback.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='AndroidCompat']/method[@name='trySetVrModeEnabled' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("trySetVrModeEnabled", "(Landroid/app/Activity;Z)Z", "")]
		public static unsafe bool TrySetVrModeEnabled (global::Android.App.Activity? p0, bool p1)
		{
			const string __id = "trySetVrModeEnabled.(Landroid/app/Activity;Z)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
			}
		}

	}
}
