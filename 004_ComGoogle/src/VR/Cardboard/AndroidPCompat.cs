/*
 * Exposes a Java compatibility class and its nested cutout type to C# through JNI. Each managed
 * member forwards to the Java method named in its id string, which pairs the method name with its
 * JNI signature, through the per-class _members table. Calls from C# go out through the
 * StaticMethods and InstanceMethods helpers. Calls from Java into managed overrides come back
 * through the n_ callbacks, which the Get...Handler methods wrap in delegates and cache in static
 * fields on first request. GetDisplayCutout hands back a DisplayCutoutCompat, whose four inset
 * properties read int values from Java in the same way.
 */
using System;
using Android;
using Android.Runtime;
using Android.Views;
using Java.Interop;

namespace Com.Google.VR.Cardboard
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='AndroidPCompat']"
	[global::Android.Runtime.Register("com/google/vr/cardboard/AndroidPCompat", DoNotGenerateAcw=true)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2076", Target = "target", Justification="Bind is for backwards compatibility with Mono.Android.dll, is a library and doesn't participate in trimming.")]
	public class AndroidPCompat : global::Java.Lang.Object {

		/// <summary>
		/// JNI class handle, read from _members. It is static, so code can reach the Java class
		/// without holding an instance.
		/// </summary>
		internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}
	/// <summary>
	/// Returning this class's own member table means method ids are looked up against
	/// com/google/vr/cardboard/AndroidPCompat rather than against the Java.Lang.Object base.
	/// </summary>
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType identify this class to the invoke helpers, which use
		/// them when deciding how to dispatch a call on an instance of a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists: only the handle and its ownership mode reach
		/// the base, and no Java constructor runs.
		/// </summary>
		protected AndroidPCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='AndroidPCompat']/constructor[@name='AndroidPCompat' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2076", Target = "target", Justification="Bind is for backwards compatibility with Mono.Android.dll, is a library and doesn'" +
"t participate in trimming.")]
		public unsafe AndroidPCompat () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the peer is being attached to an object that Java
			// created. Returning here avoids creating a second Java object.
			if ((((Java.Lang.Object) this).Handle != IntPtr.Zero))
				return;

			const string __id = "()V";
			// Creates the Java object with the no-argument "()V" constructor. The runtime type is
			// passed so that a managed subclass is created as its own Java class rather than as
			// this one.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle has to be set before FinishCreateInstance runs. TransferLocalRef hands
			// the local reference from the creation call over to this object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Calls a static Java method, so no instance is involved. The finally block is empty, so a
		/// Java exception raised by the call passes straight to the caller.
		/// </summary>
		public static unsafe bool IsAtLeastP {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='AndroidPCompat']/method[@name='isAtLeastP' and count(parameter)=0]"
			[Register ("isAtLeastP", "()Z", "GetIsAtLeastPHandler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2076", Target = "target", Justification="Bind is for backwards compatibility with Mono.Android.dll, is a library and doesn'" +
"t participate in trimming.")]
			get {
				const string __id = "isAtLeastP.()Z";


				try {
					// The argument list is null because the ()Z signature takes no parameters; the
					// Java boolean is returned unchanged.
					var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the delegate handed to Java for doesWindowExtendIntoCutoutArea. It stays null
		/// until the handler below first runs.
		/// </summary>
		static Delegate cb_doesWindowExtendIntoCutoutArea_Landroid_view_Window_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the third argument of Register, and looked up when Java binds native methods
		/// for a managed subclass. There is no lock, so two threads may each build a delegate;
		/// whichever is stored last wins, and the two are equivalent.
		/// </summary>
		static Delegate GetDoesWindowExtendIntoCutoutArea_Landroid_view_Window_Handler ()
		{
			if (cb_doesWindowExtendIntoCutoutArea_Landroid_view_Window_ == null)
				cb_doesWindowExtendIntoCutoutArea_Landroid_view_Window_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_DoesWindowExtendIntoCutoutArea_Landroid_view_Window_);
			return cb_doesWindowExtendIntoCutoutArea_Landroid_view_Window_;
		}

		/// <summary>
		/// Java-to-managed entry: it resolves peers for the receiver and the window without taking
		/// over either JNI reference, then calls the virtual method so that a managed override
		/// runs.
		/// </summary>
		static bool n_DoesWindowExtendIntoCutoutArea_Landroid_view_Window_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Cardboard.AndroidPCompat __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.AndroidPCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// When native_p0 is IntPtr.Zero, GetObject yields null, so p0 can still be null
			// despite the null-forgiving operator.
			global::Android.Views.Window? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.Window> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.DoesWindowExtendIntoCutoutArea (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='AndroidPCompat']/method[@name='doesWindowExtendIntoCutoutArea' and count(parameter)=1 and parameter[1][@type='android.view.Window']]"
		[Register ("doesWindowExtendIntoCutoutArea", "(Landroid/view/Window;)Z", "GetDoesWindowExtendIntoCutoutArea_Landroid_view_Window_Handler")]
		public virtual unsafe bool DoesWindowExtendIntoCutoutArea (global::Android.Views.Window? p0)
		{
			// The id selects the Java method that takes one Window and returns a boolean.
			const string __id = "doesWindowExtendIntoCutoutArea.(Landroid/view/Window;)Z";
			// Reserves a single argument slot on the stack, so the call allocates nothing on the
			// heap.
			var __args = stackalloc JniArgumentValue [1];
			// A null window is sent to Java as a null reference (IntPtr.Zero).
			__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Virtual dispatch here means a Java subclass's override of
			// doesWindowExtendIntoCutoutArea is honoured.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Holds the cached callback delegate for getDisplayCutout, created on first request just
		/// like the window callback above.
		/// </summary>
		static Delegate cb_getDisplayCutout_Landroid_view_Display_;
#pragma warning disable 0169
		static Delegate GetGetDisplayCutout_Landroid_view_Display_Handler ()
		{
			if (cb_getDisplayCutout_Landroid_view_Display_ == null)
				cb_getDisplayCutout_Landroid_view_Display_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDisplayCutout_Landroid_view_Display_);
			return cb_getDisplayCutout_Landroid_view_Display_;
		}

		/// <summary>
		/// Mirror of the window callback, but it returns an object. The managed result has to be
		/// turned back into a JNI reference before Java can use it.
		/// </summary>
		static IntPtr n_GetDisplayCutout_Landroid_view_Display_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Cardboard.AndroidPCompat __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.AndroidPCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.Display? p0 = global::Java.Lang.Object.GetObject<global::Android.Views.Display> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Google.VR.Cardboard.AndroidPCompat.DisplayCutoutCompat? __ret = __this.GetDisplayCutout (p0);
			// Produces a fresh local reference for Java to receive, or zero when GetDisplayCutout
			// returned null.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='AndroidPCompat']/method[@name='getDisplayCutout' and count(parameter)=1 and parameter[1][@type='android.view.Display']]"
		[Register ("getDisplayCutout", "(Landroid/view/Display;)Lcom/google/vr/cardboard/AndroidPCompat$DisplayCutoutCompat;", "GetGetDisplayCutout_Landroid_view_Display_Handler")]
		public virtual unsafe global::Com.Google.VR.Cardboard.AndroidPCompat.DisplayCutoutCompat? GetDisplayCutout (global::Android.Views.Display? p0)
		{
			// The return type in the signature is the nested Java class
			// AndroidPCompat$DisplayCutoutCompat, which is bound below as DisplayCutoutCompat.
			const string __id = "getDisplayCutout.(Landroid/view/Display;)Lcom/google/vr/cardboard/AndroidPCompat$DisplayCutoutCompat;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The wrapper takes ownership of the local reference returned by the call, and a Java
			// null becomes a C# null.
			return global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.AndroidPCompat.DisplayCutoutCompat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Shared member table for this class. Every id lookup above goes through it, and its Java
		/// class name must match the Register attribute on the class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/vr/cardboard/AndroidPCompat", typeof (AndroidPCompat));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='AndroidPCompat.DisplayCutoutCompat']"
		[global::Android.Runtime.Register("com/google/vr/cardboard/AndroidPCompat$DisplayCutoutCompat", DoNotGenerateAcw=true)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2076", Target = "target", Justification="Bind is for backwards compatibility with Mono.Android.dll, is a library and doesn'" +
"t participate in trimming.")]
		public class DisplayCutoutCompat : global::Java.Lang.Object {

			/// <summary>
			/// Same class-handle accessor as the outer class, but it reads the nested type's own
			/// _members.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points JNI lookups at AndroidPCompat$DisplayCutoutCompat, not at the outer class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The nested type's dispatch threshold handle, used by the invoke helpers in the same
			/// way as in the outer class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type matching ThresholdClass.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor. There is no public one, so instances come from
			/// GetDisplayCutout or from Java objects reaching managed code.
			/// </summary>
			protected DisplayCutoutCompat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached callback delegate for getSafeInsetBottom, null until the handler below first
			/// runs.
			/// </summary>
			static Delegate? cb_getSafeInsetBottom;
#pragma warning disable 0169
			static Delegate GetGetSafeInsetBottomHandler ()
			{
				if (cb_getSafeInsetBottom == null)
					cb_getSafeInsetBottom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSafeInsetBottom);
				return cb_getSafeInsetBottom;
			}

			/// <summary>
			/// Called from Java on a managed subclass; it reads the property so that any managed
			/// override supplies the value.
			/// </summary>
			static int n_GetSafeInsetBottom (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.VR.Cardboard.AndroidPCompat.DisplayCutoutCompat __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.AndroidPCompat.DisplayCutoutCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var __ret = __this.SafeInsetBottom;
				return __ret;
			}
#pragma warning restore 0169

			public virtual unsafe int SafeInsetBottom {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='AndroidPCompat.DisplayCutoutCompat']/method[@name='getSafeInsetBottom' and count(parameter)=0]"
				[Register ("getSafeInsetBottom", "()I", "GetGetSafeInsetBottomHandler")]
				[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2076", Target = "target", Justification="Bind is for backwards compatibility with Mono.Android.dll, is a library and doesn'" +
"t participate in trimming.")]
				get {
					const string __id = "getSafeInsetBottom.()I";

					// Passes no arguments, which matches ()I, and returns the Java int as is.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}
			}

			/// <summary>
			/// Cached callback delegate for getSafeInsetLeft.
			/// </summary>
			static Delegate? cb_getSafeInsetLeft;
#pragma warning disable 0169
			static Delegate GetGetSafeInsetLeftHandler ()
			{
				if (cb_getSafeInsetLeft == null)
					cb_getSafeInsetLeft = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSafeInsetLeft);
				return cb_getSafeInsetLeft;
			}

			/// <summary>
			/// Java-side entry that routes getSafeInsetLeft to the managed property.
			/// </summary>
			static int n_GetSafeInsetLeft (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.VR.Cardboard.AndroidPCompat.DisplayCutoutCompat __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.AndroidPCompat.DisplayCutoutCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var __ret = __this.SafeInsetLeft;
				return __ret;
			}
#pragma warning restore 0169

			public virtual unsafe int SafeInsetLeft {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='AndroidPCompat.DisplayCutoutCompat']/method[@name='getSafeInsetLeft' and count(parameter)=0]"
				[Register ("getSafeInsetLeft", "()I", "GetGetSafeInsetLeftHandler")]
				[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2076", Target = "target", Justification="Bind is for backwards compatibility with Mono.Android.dll, is a library and doesn'" +
"t participate in trimming.")]
				get {
					const string __id = "getSafeInsetLeft.()I";

					// A virtual call, so Java overrides of getSafeInsetLeft apply.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}
			}

			/// <summary>
			/// Cached callback delegate for getSafeInsetRight.
			/// </summary>
			static Delegate? cb_getSafeInsetRight;
#pragma warning disable 0169
			static Delegate GetGetSafeInsetRightHandler ()
			{
				if (cb_getSafeInsetRight == null)
					cb_getSafeInsetRight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSafeInsetRight);
				return cb_getSafeInsetRight;
			}

			/// <summary>
			/// Java-side entry that routes getSafeInsetRight to the managed property.
			/// </summary>
			static int n_GetSafeInsetRight (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.VR.Cardboard.AndroidPCompat.DisplayCutoutCompat __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.AndroidPCompat.DisplayCutoutCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var __ret = __this.SafeInsetRight;
				return __ret;
			}
#pragma warning restore 0169

			public virtual unsafe int SafeInsetRight {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='AndroidPCompat.DisplayCutoutCompat']/method[@name='getSafeInsetRight' and count(parameter)=0]"
				[Register ("getSafeInsetRight", "()I", "GetGetSafeInsetRightHandler")]
				[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2076", Target = "target", Justification="Bind is for backwards compatibility with Mono.Android.dll, is a library and doesn'" +
"t participate in trimming.")]
				get {
					const string __id = "getSafeInsetRight.()I";

					// Reads the right inset from the Java object; there are no arguments.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}
			}

			/// <summary>
			/// Cached callback delegate for getSafeInsetTop.
			/// </summary>
			static Delegate? cb_getSafeInsetTop;
#pragma warning disable 0169
			static Delegate GetGetSafeInsetTopHandler ()
			{
				if (cb_getSafeInsetTop == null)
					cb_getSafeInsetTop = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSafeInsetTop);
				return cb_getSafeInsetTop;
			}

			/// <summary>
			/// Java-side entry that routes getSafeInsetTop to the managed property.
			/// </summary>
			static int n_GetSafeInsetTop (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.VR.Cardboard.AndroidPCompat.DisplayCutoutCompat __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.AndroidPCompat.DisplayCutoutCompat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var __ret = __this.SafeInsetTop;
				return __ret;
			}
#pragma warning restore 0169

			public virtual unsafe int SafeInsetTop {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='AndroidPCompat.DisplayCutoutCompat']/method[@name='getSafeInsetTop' and count(parameter)=0]"
				[Register ("getSafeInsetTop", "()I", "GetGetSafeInsetTopHandler")]
				[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2076", Target = "target", Justification="Bind is for backwards compatibility with Mono.Android.dll, is a library and doesn'" +
"t participate in trimming.")]
				get {
					const string __id = "getSafeInsetTop.()I";

					// Reads the top inset from the Java object through virtual dispatch.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}
			}

			/// <summary>
			/// Member table for the nested type. The $ in the name is how JNI names an inner class,
			/// and it must match the Register attribute above.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/vr/cardboard/AndroidPCompat$DisplayCutoutCompat", typeof (DisplayCutoutCompat));
		}
	}
}
