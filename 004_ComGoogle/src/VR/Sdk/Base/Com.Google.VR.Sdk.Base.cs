/*
 * Lets managed code create four Java classes and call their methods through JNI, and lets Java
 * call back into managed overrides of the virtual ones. Each wrapper type keeps one static
 * JniPeerMembers. It resolves the Java class named in the type's Register attribute and looks up
 * methods by "name.signature" strings, and every instance call passes the object's handle through
 * it. Each virtual member pairs an outgoing invoke with an incoming static n_ callback. Its
 * delegate is built on first request by the handler method named in the member's Register
 * attribute. The methods that fill a float array copy the managed array into a new Java array,
 * invoke, then copy the results back and release the local reference.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;
using Java.Interop;

namespace Com.Google.VR.Sdk.Base {
	/// <summary>
	/// Maps this type to the Java class of the same path; DoNotGenerateAcw=true tells the Android
	/// build not to emit a Java wrapper class for it, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/vr/sdk/base/HeadTransform", DoNotGenerateAcw=true)]
	public class HeadTransform : global::Java.Lang.Object {

		/// <summary>
		/// Shared by all instances: the class name string must match the Register attribute above,
		/// and every method key below is looked up through this object.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/vr/sdk/base/HeadTransform", typeof (HeadTransform));

		/// <summary>
		/// Hides the base member of the same name so code in this assembly can reach this class's
		/// own JNI class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base class at this type's member table, so lookups made through the base
		/// resolve against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Supplies the Java class handle that pairs with ThresholdType; both come from _members so
		/// they always describe the same class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base whether this wrapper
		/// takes over javaReference or leaves it with the caller.
		/// </summary>
		protected HeadTransform (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Registered as the Java no-argument constructor; the empty third argument means there is
		/// no callback for Java to reach.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe HeadTransform ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{

			// A nonzero Handle means a Java object is already attached to this wrapper, so
			// creating a second one would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than a fixed type lets a managed subclass have its own Java
			// type created instead of the base class.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle has to be set before FinishCreateInstance runs the Java constructor, so
			// that a callback made during construction finds this wrapper; TransferLocalRef hands
			// ownership of the local reference to the wrapper.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Holds the callback delegate once it has been built, so repeated registration requests
		/// reuse one delegate instead of allocating new ones.
		/// </summary>
		static Delegate cb_getEulerAngles_arrayFI;
		/// <summary>
		/// Runs when Java calls getEulerAngles on an object that has a managed peer: it finds the
		/// peer, copies the Java array into a new managed array, calls the virtual method so any
		/// override runs, and then copies the result back into the Java array.
		/// </summary>
		static void n_GetEulerAngles_arrayFI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Google.VR.Sdk.Base.HeadTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = (float[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (float));
			__this.GetEulerAngles (p0, p1);
			// If Java passed null, GetArray yields null and there is nothing to copy back; without
			// this write-back, values filled in by an override would never reach the Java caller's
			// array.
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
		}

#pragma warning disable 0169
		/// <summary>
		/// The Register attribute names this handler, so the runtime calls it to get the delegate
		/// it binds to the Java native method; the delegate is created only on first call.
		/// </summary>
		static Delegate GetGetEulerAngles_arrayFIHandler ()
		{
			if (cb_getEulerAngles_arrayFI == null)
				cb_getEulerAngles_arrayFI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_GetEulerAngles_arrayFI);
			return cb_getEulerAngles_arrayFI;
		}
#pragma warning restore 0169

		/// <summary>
		/// The JNI signature "([FI)V" declares a float array and an int and returns void; the third
		/// argument names the handler that supplies the Java-to-managed callback.
		/// </summary>
		[global::Android.Runtime.Register ("getEulerAngles", "([FI)V", "GetGetEulerAngles_arrayFIHandler")]
		public virtual unsafe void GetEulerAngles (float[] p0, int p1)
		{
			// Java cannot write into a managed array, so the contents of p0 are copied into a new
			// Java float array and that array is what gets passed.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			// Two argument slots on the stack, filled in the order the signature lists them: the
			// array, then p1 unchanged.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (p1);
			try {
				// The key "getEulerAngles.([FI)V" must match the Register attribute exactly, or
				// the method lookup fails at run time.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getEulerAngles.([FI)V", this, __args);
			} finally {
				// This runs in finally, so p0 receives whatever Java wrote even when the call
				// throws; when p0 is null, no copy-back or cleanup happens here.
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					// Frees the local reference at once rather than leaving it to pile up until
					// control returns to Java, which matters when this is called every frame.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// The forward-vector pair repeats the GetEulerAngles scheme: a cached delegate, a callback
		/// that copies in and back out, and a lazy handler.
		/// </summary>
		static Delegate cb_getForwardVector_arrayFI;
		static void n_GetForwardVector_arrayFI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			// DoNotTransfer: the Java reference belongs to the JNI call frame, so the wrapper that
			// is found or created must not take ownership of it.
			var __this = global::Java.Lang.Object.GetObject<Com.Google.VR.Sdk.Base.HeadTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = (float[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (float));
			__this.GetForwardVector (p0, p1);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
		}

#pragma warning disable 0169
		static Delegate GetGetForwardVector_arrayFIHandler ()
		{
			if (cb_getForwardVector_arrayFI == null)
				cb_getForwardVector_arrayFI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_GetForwardVector_arrayFI);
			return cb_getForwardVector_arrayFI;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same copy-in, invoke, copy-back sequence as GetEulerAngles, keyed by getForwardVector
		/// with the same "([FI)V" signature.
		/// </summary>
		[global::Android.Runtime.Register ("getForwardVector", "([FI)V", "GetGetForwardVector_arrayFIHandler")]
		public virtual unsafe void GetForwardVector (float[] p0, int p1)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (p1);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getForwardVector.([FI)V", this, __args);
			} finally {
				if (p0 != null) {
					// Java writes into native_p0 only, so this copy is the sole way the caller's
					// managed array sees the result.
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Callback for the overload without arguments; the field name has no suffix because that
		/// overload takes no parameters.
		/// </summary>
		static Delegate cb_getHeadView;
		/// <summary>
		/// Turns the managed float array returned by the virtual GetHeadView() into a new Java
		/// array and hands its local reference back to the Java caller.
		/// </summary>
		static IntPtr n_GetHeadView (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Google.VR.Sdk.Base.HeadTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetHeadView ());
		}

#pragma warning disable 0169
		static Delegate GetGetHeadViewHandler ()
		{
			if (cb_getHeadView == null)
				cb_getHeadView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHeadView);
			return cb_getHeadView;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getHeadView", "()[F", "GetGetHeadViewHandler")]
		public virtual unsafe float[] GetHeadView ()
		{
			// The Java call returns a reference to a Java float array; GetArray copies it into a
			// managed array and, under TransferLocalRef, releases that reference. Writes to the
			// returned array therefore never reach the Java object.
			return (float[]) global::Android.Runtime.JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getHeadView.()[F", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
		}

		/// <summary>
		/// The "_arrayFI" suffix keeps this callback apart from the one for the overload without
		/// arguments, since both are called getHeadView on the Java side.
		/// </summary>
		static Delegate cb_getHeadView_arrayFI;
		static void n_GetHeadView_arrayFI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Google.VR.Sdk.Base.HeadTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = (float[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (float));
			__this.GetHeadView (p0, p1);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
		}

#pragma warning disable 0169
		static Delegate GetGetHeadView_arrayFIHandler ()
		{
			if (cb_getHeadView_arrayFI == null)
				cb_getHeadView_arrayFI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_GetHeadView_arrayFI);
			return cb_getHeadView_arrayFI;
		}
#pragma warning restore 0169

		/// <summary>
		/// Two Java overloads share the name getHeadView; only the signature, "([F I)V" here
		/// against "()[F" above, tells them apart in the lookup key.
		/// </summary>
		[global::Android.Runtime.Register ("getHeadView", "([FI)V", "GetGetHeadView_arrayFIHandler")]
		public virtual unsafe void GetHeadView (float[] p0, int p1)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (p1);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getHeadView.([FI)V", this, __args);
			} finally {
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Quaternion pair, same scheme; the size the Java side expects for p0 is not checked on
		/// the managed side.
		/// </summary>
		static Delegate cb_getQuaternion_arrayFI;
		static void n_GetQuaternion_arrayFI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Google.VR.Sdk.Base.HeadTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = (float[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (float));
			__this.GetQuaternion (p0, p1);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
		}

#pragma warning disable 0169
		static Delegate GetGetQuaternion_arrayFIHandler ()
		{
			if (cb_getQuaternion_arrayFI == null)
				cb_getQuaternion_arrayFI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_GetQuaternion_arrayFI);
			return cb_getQuaternion_arrayFI;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getQuaternion", "([FI)V", "GetGetQuaternion_arrayFIHandler")]
		public virtual unsafe void GetQuaternion (float[] p0, int p1)
		{
			// NewArray copies all of p0, so the Java array has the same length as the managed one.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (p1);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getQuaternion.([FI)V", this, __args);
			} finally {
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Right-vector pair, same copy-in and copy-back scheme as the other array-filling methods.
		/// </summary>
		static Delegate cb_getRightVector_arrayFI;
		static void n_GetRightVector_arrayFI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Google.VR.Sdk.Base.HeadTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = (float[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (float));
			__this.GetRightVector (p0, p1);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
		}

#pragma warning disable 0169
		static Delegate GetGetRightVector_arrayFIHandler ()
		{
			if (cb_getRightVector_arrayFI == null)
				cb_getRightVector_arrayFI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_GetRightVector_arrayFI);
			return cb_getRightVector_arrayFI;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getRightVector", "([FI)V", "GetGetRightVector_arrayFIHandler")]
		public virtual unsafe void GetRightVector (float[] p0, int p1)
		{
			// Builds the Java copy of p0 before allocating the arguments, so the array handle can
			// go into slot 0.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (p1);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getRightVector.([FI)V", this, __args);
			} finally {
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Translation pair, same scheme; the managed override sees a fresh array copied from Java,
		/// not Java's own storage.
		/// </summary>
		static Delegate cb_getTranslation_arrayFI;
		static void n_GetTranslation_arrayFI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Google.VR.Sdk.Base.HeadTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = (float[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (float));
			__this.GetTranslation (p0, p1);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
		}

#pragma warning disable 0169
		static Delegate GetGetTranslation_arrayFIHandler ()
		{
			if (cb_getTranslation_arrayFI == null)
				cb_getTranslation_arrayFI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_GetTranslation_arrayFI);
			return cb_getTranslation_arrayFI;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getTranslation", "([FI)V", "GetGetTranslation_arrayFIHandler")]
		public virtual unsafe void GetTranslation (float[] p0, int p1)
		{
			// As in the other array-filling methods, p1 is passed to Java unchanged and is not
			// checked against the length of p0.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (p1);
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getTranslation.([FI)V", this, __args);
			} finally {
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Up-vector pair, which completes the set of array-filling callbacks on this class.
		/// </summary>
		static Delegate cb_getUpVector_arrayFI;
		static void n_GetUpVector_arrayFI (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Google.VR.Sdk.Base.HeadTransform> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = (float[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (float));
			__this.GetUpVector (p0, p1);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
		}

#pragma warning disable 0169
		static Delegate GetGetUpVector_arrayFIHandler ()
		{
			if (cb_getUpVector_arrayFI == null)
				cb_getUpVector_arrayFI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_GetUpVector_arrayFI);
			return cb_getUpVector_arrayFI;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("getUpVector", "([FI)V", "GetGetUpVector_arrayFIHandler")]
		public virtual unsafe void GetUpVector (float[] p0, int p1)
		{
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_p0);
			__args [1] = new JniArgumentValue (p1);
			try {
				// Virtual dispatch on the Java side means a Java subclass's override of
				// getUpVector runs, not only the base method.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getUpVector.([FI)V", this, __args);
			} finally {
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
	}

	/// <summary>
	/// ImplementationSelector binds the Java class with only its constructors; it has no methods to
	/// call.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/vr/sdk/base/ImplementationSelector", DoNotGenerateAcw=true)]
	public class ImplementationSelector : global::Java.Lang.Object {

		/// <summary>
		/// Separate member table for this class; its name string must match the Register attribute
		/// on the type.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/vr/sdk/base/ImplementationSelector", typeof (ImplementationSelector));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ImplementationSelector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ImplementationSelector ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{

			// Same guard as in the HeadTransform constructor: returns at once when a Java object
			// is already attached.
			if (Handle != IntPtr.Zero)
				return;

			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}

	/// <summary>
	/// PermissionUtils is used through its static methods; creating an instance is possible but not
	/// needed to call them.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/vr/sdk/base/PermissionUtils", DoNotGenerateAcw=true)]
	public class PermissionUtils : global::Java.Lang.Object {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/vr/sdk/base/PermissionUtils", typeof (PermissionUtils));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wrapping constructor, used when a Java PermissionUtils already exists and needs a
		/// managed wrapper.
		/// </summary>
		protected PermissionUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PermissionUtils ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{

			if (Handle != IntPtr.Zero)
				return;

			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Static and not virtual, so there is no callback or handler and Java cannot route this
		/// method to managed code.
		/// </summary>
		[global::Android.Runtime.Register ("hasCameraPermission", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool HasCameraPermission (global::Android.Content.Context p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Context becomes a JNI null handle, so Java receives null rather than the
			// managed side throwing.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Static invocation needs only the class from _members; the Java boolean comes back as
			// a C# bool.
			return _members.StaticMethods.InvokeBooleanMethod ("hasCameraPermission.(Landroid/content/Context;)Z", __args);
		}

		[global::Android.Runtime.Register ("hasPermission", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public static unsafe bool HasPermission (global::Android.Content.Context p0, string p1)
		{
			// Makes a Java string from p1 before the call; it is a local reference and has to be
			// freed.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				return _members.StaticMethods.InvokeBooleanMethod ("hasPermission.(Landroid/content/Context;Ljava/lang/String;)Z", __args);
			} finally {
				// Runs even if the Java method throws, so the string reference never outlives this
				// call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		[global::Android.Runtime.Register ("hasStoragePermission", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool HasStoragePermission (global::Android.Content.Context p0)
		{
			// Same marshalling as HasCameraPermission: one Context argument, passed as null when
			// p0 is null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return _members.StaticMethods.InvokeBooleanMethod ("hasStoragePermission.(Landroid/content/Context;)Z", __args);
		}
	}

	/// <summary>
	/// ScreenParams wraps the Java class, exposing its sizes as properties whose getters and
	/// setters each call the matching Java method.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/vr/sdk/base/ScreenParams", DoNotGenerateAcw=true)]
	public class ScreenParams : global::Java.Lang.Object {

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/vr/sdk/base/ScreenParams", typeof (ScreenParams));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ScreenParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Builds the Java object from a Display; the same argument array is handed to both Start
		/// and Finish so the constructor receives it.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Landroid/view/Display;)V", "")]
		public unsafe ScreenParams (global::Android.Views.Display p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{

			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes only the Display's handle, and Java null when p0 is null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __o = _members.InstanceMethods.StartCreateInstance ("(Landroid/view/Display;)V", GetType (), __args);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/view/Display;)V", this, __args);
		}

		/// <summary>
		/// Copy constructor: it passes the other wrapper's Java handle, so Java builds the new
		/// object from that Java object's state.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lcom/google/vr/sdk/base/ScreenParams;)V", "")]
		public unsafe ScreenParams (global::Com.Google.VR.Sdk.Base.ScreenParams p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{

			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The signature string picks this constructor over the Display one; both take a single
			// object argument.
			var __o = _members.InstanceMethods.StartCreateInstance ("(Lcom/google/vr/sdk/base/ScreenParams;)V", GetType (), __args);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/google/vr/sdk/base/ScreenParams;)V", this, __args);
		}

		/// <summary>
		/// Callback that lets Java reach an overridden BorderSizeMeters getter in a managed
		/// subclass.
		/// </summary>
		static Delegate cb_getBorderSizeMeters;
		static float n_GetBorderSizeMeters (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Google.VR.Sdk.Base.ScreenParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BorderSizeMeters;
		}

#pragma warning disable 0169
		static Delegate GetGetBorderSizeMetersHandler ()
		{
			if (cb_getBorderSizeMeters == null)
				cb_getBorderSizeMeters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetBorderSizeMeters);
			return cb_getBorderSizeMeters;
		}
#pragma warning restore 0169

		static Delegate cb_setBorderSizeMeters_F;
		/// <summary>
		/// Setter callback: Java passes the float directly, and assigning the property runs the
		/// virtual setter, including any override.
		/// </summary>
		static void n_SetBorderSizeMeters_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Google.VR.Sdk.Base.ScreenParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BorderSizeMeters = p0;
		}

#pragma warning disable 0169
		static Delegate GetSetBorderSizeMeters_FHandler ()
		{
			if (cb_setBorderSizeMeters_F == null)
				cb_setBorderSizeMeters_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetBorderSizeMeters_F);
			return cb_setBorderSizeMeters_F;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each accessor carries its own Register attribute, so Java's getBorderSizeMeters and
		/// setBorderSizeMeters map to this property's get and set separately.
		/// </summary>
		public virtual unsafe float BorderSizeMeters {
			[global::Android.Runtime.Register ("getBorderSizeMeters", "()F", "GetGetBorderSizeMetersHandler")]
			get {
				// InvokeVirtualSingleMethod returns the Java float as a C# float with no
				// conversion.
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getBorderSizeMeters.()F", this, null);
			}
			[global::Android.Runtime.Register ("setBorderSizeMeters", "(F)V", "GetSetBorderSizeMeters_FHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setBorderSizeMeters.(F)V", this, __args);
			}
		}

		/// <summary>
		/// Height getter callback; Java's int maps directly to a C# int.
		/// </summary>
		static Delegate cb_getHeight;
		static int n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Google.VR.Sdk.Base.ScreenParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Height;
		}

#pragma warning disable 0169
		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHeight);
			return cb_getHeight;
		}
#pragma warning restore 0169

		static Delegate cb_setHeight_I;
		/// <summary>
		/// Height setter callback; it forwards the Java value to the virtual setter unchanged.
		/// </summary>
		static void n_SetHeight_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Google.VR.Sdk.Base.ScreenParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Height = p0;
		}

#pragma warning disable 0169
		static Delegate GetSetHeight_IHandler ()
		{
			if (cb_setHeight_I == null)
				cb_setHeight_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetHeight_I);
			return cb_setHeight_I;
		}
#pragma warning restore 0169

		/// <summary>
		/// Both Height accessors call Java every time, so the value is never cached on the managed
		/// side.
		/// </summary>
		public virtual unsafe int Height {
			[global::Android.Runtime.Register ("getHeight", "()I", "GetGetHeightHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getHeight.()I", this, null);
			}
			[global::Android.Runtime.Register ("setHeight", "(I)V", "GetSetHeight_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setHeight.(I)V", this, __args);
			}
		}

		/// <summary>
		/// HeightMeters has only a getter callback, because the Java class exposes no setter for
		/// it.
		/// </summary>
		static Delegate cb_getHeightMeters;
		static float n_GetHeightMeters (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Google.VR.Sdk.Base.ScreenParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HeightMeters;
		}

#pragma warning disable 0169
		static Delegate GetGetHeightMetersHandler ()
		{
			if (cb_getHeightMeters == null)
				cb_getHeightMeters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetHeightMeters);
			return cb_getHeightMeters;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only property: only getHeightMeters is bound, so assigning it from C# does not
		/// compile.
		/// </summary>
		public virtual unsafe float HeightMeters {
			[global::Android.Runtime.Register ("getHeightMeters", "()F", "GetGetHeightMetersHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getHeightMeters.()F", this, null);
			}
		}

		/// <summary>
		/// Width getter callback, built on the same pattern as the Height one.
		/// </summary>
		static Delegate cb_getWidth;
		static int n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Google.VR.Sdk.Base.ScreenParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Width;
		}

#pragma warning disable 0169
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetWidth);
			return cb_getWidth;
		}
#pragma warning restore 0169

		static Delegate cb_setWidth_I;
		/// <summary>
		/// Width setter callback; any override of the Width setter runs when Java calls setWidth.
		/// </summary>
		static void n_SetWidth_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Google.VR.Sdk.Base.ScreenParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Width = p0;
		}

#pragma warning disable 0169
		static Delegate GetSetWidth_IHandler ()
		{
			if (cb_setWidth_I == null)
				cb_setWidth_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetWidth_I);
			return cb_setWidth_I;
		}
#pragma warning restore 0169

		/// <summary>
		/// Width getter and setter call getWidth and setWidth on the Java object, just as Height
		/// does.
		/// </summary>
		public virtual unsafe int Width {
			[global::Android.Runtime.Register ("getWidth", "()I", "GetGetWidthHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getWidth.()I", this, null);
			}
			[global::Android.Runtime.Register ("setWidth", "(I)V", "GetSetWidth_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setWidth.(I)V", this, __args);
			}
		}

		/// <summary>
		/// WidthMeters getter callback; as with HeightMeters, there is no setter pair.
		/// </summary>
		static Delegate cb_getWidthMeters;
		static float n_GetWidthMeters (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Google.VR.Sdk.Base.ScreenParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WidthMeters;
		}

#pragma warning disable 0169
		static Delegate GetGetWidthMetersHandler ()
		{
			if (cb_getWidthMeters == null)
				cb_getWidthMeters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetWidthMeters);
			return cb_getWidthMeters;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only, like HeightMeters: its value comes from the Java object on every read.
		/// </summary>
		public virtual unsafe float WidthMeters {
			[global::Android.Runtime.Register ("getWidthMeters", "()F", "GetGetWidthMetersHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getWidthMeters.()F", this, null);
			}
		}
	}
}
