/*
 * Lets managed code use a Java three-component vector of doubles through JNI, with all of its
 * state held in the Java object. Every member forwards to that object: X, Y and Z read and write
 * its Java fields, the constructors allocate it, the static methods pass peer handles to Java
 * static methods, and the instance methods call the Java methods through virtual dispatch. The
 * shared _members table finds and caches class, field and method IDs by keys of the form
 * name-dot-JNI-signature. Each overridable instance method has a Get...Handler that returns a
 * cached delegate to an n_ method, so that Java calls on a managed subclass reach the managed
 * override.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Google.VR.Sdk.Base.Sensors.Internal {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.vr.sdk.base.sensors.internal']/class[@name='Vector3d']"
	[global::Android.Runtime.Register ("com/google/vr/sdk/base/sensors/internal/Vector3d", DoNotGenerateAcw=true)]
	public partial class Vector3d : global::Java.Lang.Object {
		/// <summary>
		/// One table shared by every instance and static member. It is keyed by the JNI class name,
		/// and it resolves each field or method ID on first use and caches it. If a key string
		/// below does not exactly match the Java declaration, that member's first use fails at
		/// lookup time, not at compile time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/vr/sdk/base/sensors/internal/Vector3d", typeof (Vector3d));

		/// <summary>
		/// Hides the base member of the same name and returns this class's JNI class handle, taken
		/// from the cached peer type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base class and the JNI helpers use this to reach the same cached member table for
		/// this type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base object which Java class and which managed
		/// type this binding stands for. Calls made on a subclass can then be told apart from calls
		/// on this exact type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists. The transfer value
		/// decides whether the wrapper takes over the given JNI reference or only duplicates it.
		/// </summary>
		protected Vector3d (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.vr.sdk.base.sensors.internal']/class[@name='Vector3d']/field[@name='x']"
		[Register ("x")]
		public double X {
			// The key "x.D" means field x of JNI type D, which is double. Every read goes across
			// JNI to the Java field, so a value is never cached on the managed side.
			get {
				const string __id = "x.D";
				return _members.InstanceFields.GetDoubleValue (__id, this);
			}
			// The write lands in the Java object straight away, so any other wrapper or Java code
			// that holds the same object sees the new value.
			set {
				const string __id = "x.D";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.vr.sdk.base.sensors.internal']/class[@name='Vector3d']/field[@name='y']"
		[Register ("y")]
		public double Y {
			// Uses the same field-access scheme as X, keyed by "y.D".
			get {
				const string __id = "y.D";
				return _members.InstanceFields.GetDoubleValue (__id, this);
			}
			set {
				const string __id = "y.D";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.vr.sdk.base.sensors.internal']/class[@name='Vector3d']/field[@name='z']"
		[Register ("z")]
		public double Z {
			// Uses the same field-access scheme as X, keyed by "z.D".
			get {
				const string __id = "z.D";
				return _members.InstanceFields.GetDoubleValue (__id, this);
			}
			set {
				const string __id = "z.D";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.vr.sdk.base.sensors.internal']/class[@name='Vector3d']/constructor[@name='Vector3d' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Vector3d () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the runtime builds this wrapper for a Java object
			// that exists, for example when a managed subclass is activated from Java. Creating a
			// second Java object in that case would leave the wrapper pointing at the wrong peer,
			// so the constructor returns early.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates the Java object for the runtime type given by GetType(), so a managed
				// subclass gets its own Java class. It does not yet run the Java constructor.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Binds the new reference to this wrapper before the Java constructor runs. A Java
				// constructor that calls back into overridden methods therefore finds a managed
				// peer already in place. TransferLocalRef hands the local reference over to the
				// wrapper.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with signature "()V", which takes no arguments and
				// returns void, on the object that was just allocated.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.vr.sdk.base.sensors.internal']/class[@name='Vector3d']/constructor[@name='Vector3d' and count(parameter)=3 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='double']]"
		[Register (".ctor", "(DDD)V", "")]
		public unsafe Vector3d (double p0, double p1, double p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the parameterless constructor: a wrapper whose handle is
			// already set by activation must not allocate a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Three JNI argument slots on the stack, in the order of the "(DDD)V" signature.
				// For example, new Vector3d(1, 2, 3) passes 1, 2 and 3 as the three doubles. The
				// slots live only for the length of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// The same signature string "(DDD)V" appears in both the start and the finish
				// steps, so both steps select the same Java constructor overload.
				var __o = _members.InstanceMethods.StartCreateInstance ("(DDD)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(DDD)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base.sensors.internal']/class[@name='Vector3d']/method[@name='add' and count(parameter)=3 and parameter[1][@type='com.google.vr.sdk.base.sensors.internal.Vector3d'] and parameter[2][@type='com.google.vr.sdk.base.sensors.internal.Vector3d'] and parameter[3][@type='com.google.vr.sdk.base.sensors.internal.Vector3d']]"
		[Register ("add", "(Lcom/google/vr/sdk/base/sensors/internal/Vector3d;Lcom/google/vr/sdk/base/sensors/internal/Vector3d;Lcom/google/vr/sdk/base/sensors/internal/Vector3d;)V", "")]
		public static unsafe void Add (global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d p0, global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d p1, global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d p2)
		{
			// The static wrappers pass no instance. Each argument is reduced to the JNI handle of
			// its Java peer.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null managed argument becomes a null JNI reference, so Java receives null. Nothing
			// is checked on the managed side.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// Calls the Java static method add with the three handles in parameter order. The
			// method returns void, so any result can only appear in the state of the Java objects
			// passed in.
			_members.StaticMethods.InvokeVoidMethod ("add.(Lcom/google/vr/sdk/base/sensors/internal/Vector3d;Lcom/google/vr/sdk/base/sensors/internal/Vector3d;Lcom/google/vr/sdk/base/sensors/internal/Vector3d;)V", __args);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base.sensors.internal']/class[@name='Vector3d']/method[@name='cross' and count(parameter)=3 and parameter[1][@type='com.google.vr.sdk.base.sensors.internal.Vector3d'] and parameter[2][@type='com.google.vr.sdk.base.sensors.internal.Vector3d'] and parameter[3][@type='com.google.vr.sdk.base.sensors.internal.Vector3d']]"
		[Register ("cross", "(Lcom/google/vr/sdk/base/sensors/internal/Vector3d;Lcom/google/vr/sdk/base/sensors/internal/Vector3d;Lcom/google/vr/sdk/base/sensors/internal/Vector3d;)V", "")]
		public static unsafe void Cross (global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d p0, global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d p1, global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d p2)
		{
			// Marshals the arguments the same way as Add: peer handles in order, with null sent as
			// a null reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// Calls the Java static cross method. Its return type is void, so this wrapper hands
			// back no value.
			_members.StaticMethods.InvokeVoidMethod ("cross.(Lcom/google/vr/sdk/base/sensors/internal/Vector3d;Lcom/google/vr/sdk/base/sensors/internal/Vector3d;Lcom/google/vr/sdk/base/sensors/internal/Vector3d;)V", __args);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base.sensors.internal']/class[@name='Vector3d']/method[@name='dot' and count(parameter)=2 and parameter[1][@type='com.google.vr.sdk.base.sensors.internal.Vector3d'] and parameter[2][@type='com.google.vr.sdk.base.sensors.internal.Vector3d']]"
		[Register ("dot", "(Lcom/google/vr/sdk/base/sensors/internal/Vector3d;Lcom/google/vr/sdk/base/sensors/internal/Vector3d;)D", "")]
		public static unsafe double Dot (global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d p0, global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d p1)
		{
			// Two handle slots, matching the two object parameters in the dot signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The "D" at the end of the signature makes this a double-returning static call, and
			// its value is returned as it comes back from Java.
			return _members.StaticMethods.InvokeDoubleMethod ("dot.(Lcom/google/vr/sdk/base/sensors/internal/Vector3d;Lcom/google/vr/sdk/base/sensors/internal/Vector3d;)D", __args);
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base.sensors.internal']/class[@name='Vector3d']/method[@name='largestAbsComponent' and count(parameter)=1 and parameter[1][@type='com.google.vr.sdk.base.sensors.internal.Vector3d']]"
		[Register ("largestAbsComponent", "(Lcom/google/vr/sdk/base/sensors/internal/Vector3d;)I", "")]
		public static unsafe int LargestAbsComponent (global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d p0)
		{
			// A single handle slot for the one vector parameter.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The "I" return type maps to a 32-bit int, which is returned without being changed.
			return _members.StaticMethods.InvokeInt32Method ("largestAbsComponent.(Lcom/google/vr/sdk/base/sensors/internal/Vector3d;)I", __args);
		}

#pragma warning disable 0169
		static Delegate cb_length;
#pragma warning restore 0169

		/// <summary>
		/// Named in the Register attribute on Length. The runtime asks for this delegate when it
		/// registers native methods for a managed subclass.
		/// </summary>
		static Delegate GetLengthHandler ()
		{
			// The delegate is built only while the field is still null, and later requests reuse
			// the cached one. JNINativeWrapper wraps n_Length so that managed exceptions are
			// handled at the JNI boundary.
			if (cb_length == null)
				cb_length = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_Length);
			return cb_length;
		}

		/// <summary>
		/// Entry point for calls from Java. It finds the managed wrapper for the Java receiver and
		/// dispatches to the virtual Length, so a subclass override runs.
		/// </summary>
		static double n_Length (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the JNI reference owned by the caller. The ! marks the receiver
			// as non-null, because Java is calling on a live object.
			global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Length ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base.sensors.internal']/class[@name='Vector3d']/method[@name='length' and count(parameter)=0]"
		[Register ("length", "()D", "GetLengthHandler")]
		public virtual unsafe double Length ()
		{
			// Calls Java's length() and returns its double. When the receiver is a managed
			// subclass, the helper avoids a virtual call that would loop back into the override.
			return _members.InstanceMethods.InvokeVirtualDoubleMethod ("length.()D", this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the bridge delegate for maxNorm, following the same lazy pattern as cb_length.
		/// </summary>
		static Delegate cb_maxNorm;
#pragma warning restore 0169

		static Delegate GetMaxNormHandler ()
		{
			if (cb_maxNorm == null)
				cb_maxNorm = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_MaxNorm);
			return cb_maxNorm;
		}

		/// <summary>
		/// Resolves the receiver's managed wrapper and runs the virtual MaxNorm on it, so a
		/// subclass override is used.
		/// </summary>
		static double n_MaxNorm (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MaxNorm ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base.sensors.internal']/class[@name='Vector3d']/method[@name='maxNorm' and count(parameter)=0]"
		[Register ("maxNorm", "()D", "GetMaxNormHandler")]
		public virtual unsafe double MaxNorm ()
		{
			// Calls Java maxNorm() with no arguments and returns the double it gives back.
			return _members.InstanceMethods.InvokeVirtualDoubleMethod ("maxNorm.()D", this, null);
		}

#pragma warning disable 0169
		static Delegate cb_normalize;
#pragma warning restore 0169

		static Delegate GetNormalizeHandler ()
		{
			if (cb_normalize == null)
				cb_normalize = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Normalize);
			return cb_normalize;
		}

		/// <summary>
		/// Has no return value. It dispatches a Java normalize() call to the managed Normalize,
		/// which may be overridden.
		/// </summary>
		static void n_Normalize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Normalize ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base.sensors.internal']/class[@name='Vector3d']/method[@name='normalize' and count(parameter)=0]"
		[Register ("normalize", "()V", "GetNormalizeHandler")]
		public virtual unsafe void Normalize ()
		{
			// Passes null because the signature "()V" takes no arguments. Any change happens to
			// the Java object's fields, which X, Y and Z read back.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("normalize.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base.sensors.internal']/class[@name='Vector3d']/method[@name='ortho' and count(parameter)=2 and parameter[1][@type='com.google.vr.sdk.base.sensors.internal.Vector3d'] and parameter[2][@type='com.google.vr.sdk.base.sensors.internal.Vector3d']]"
		[Register ("ortho", "(Lcom/google/vr/sdk/base/sensors/internal/Vector3d;Lcom/google/vr/sdk/base/sensors/internal/Vector3d;)V", "")]
		public static unsafe void Ortho (global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d p0, global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d p1)
		{
			// Two handle slots, one for each vector argument of the static ortho.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Calls the Java static ortho method. It returns void, so callers see its effect only
			// through the vectors they passed.
			_members.StaticMethods.InvokeVoidMethod ("ortho.(Lcom/google/vr/sdk/base/sensors/internal/Vector3d;Lcom/google/vr/sdk/base/sensors/internal/Vector3d;)V", __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the bridge delegate for sameValues. The suffix in its name carries the JNI
		/// parameter type, which tells it apart from any other overload.
		/// </summary>
		static Delegate cb_sameValues_Lcom_google_vr_sdk_base_sensors_internal_Vector3d_;
#pragma warning restore 0169

		static Delegate GetSameValues_Lcom_google_vr_sdk_base_sensors_internal_Vector3d_Handler ()
		{
			if (cb_sameValues_Lcom_google_vr_sdk_base_sensors_internal_Vector3d_ == null)
				cb_sameValues_Lcom_google_vr_sdk_base_sensors_internal_Vector3d_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SameValues_Lcom_google_vr_sdk_base_sensors_internal_Vector3d_);
			return cb_sameValues_Lcom_google_vr_sdk_base_sensors_internal_Vector3d_;
		}

		/// <summary>
		/// The argument arrives as a raw JNI handle and has to be turned back into a managed
		/// wrapper before the override can take it.
		/// </summary>
		static bool n_SameValues_Lcom_google_vr_sdk_base_sensors_internal_Vector3d_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument may be null, unlike the receiver. A null handle yields a null wrapper,
			// which is passed through to SameValues as it is.
			global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d? p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.SameValues (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base.sensors.internal']/class[@name='Vector3d']/method[@name='sameValues' and count(parameter)=1 and parameter[1][@type='com.google.vr.sdk.base.sensors.internal.Vector3d']]"
		[Register ("sameValues", "(Lcom/google/vr/sdk/base/sensors/internal/Vector3d;)Z", "GetSameValues_Lcom_google_vr_sdk_base_sensors_internal_Vector3d_Handler")]
		public virtual unsafe bool SameValues (global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d? p0)
		{
			// The single argument becomes a handle, and a null vector is sent as a null Java
			// reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The "Z" return type is JNI boolean, which maps to a managed bool.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("sameValues.(Lcom/google/vr/sdk/base/sensors/internal/Vector3d;)Z", this, __args);
		}

#pragma warning disable 0169
		static Delegate cb_scale_D;
#pragma warning restore 0169

		static Delegate GetScale_DHandler ()
		{
			if (cb_scale_D == null)
				cb_scale_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_Scale_D);
			return cb_scale_D;
		}

		/// <summary>
		/// Takes the double argument straight from JNI without conversion and forwards it to the
		/// virtual Scale.
		/// </summary>
		static void n_Scale_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Scale (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base.sensors.internal']/class[@name='Vector3d']/method[@name='scale' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("scale", "(D)V", "GetScale_DHandler")]
		public virtual unsafe void Scale (double p0)
		{
			// A primitive double is passed by value, so no handle is involved here.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Calls Java scale(double), which returns void. Any change is visible afterwards
			// through X, Y and Z.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("scale.(D)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate for the overload of set that takes a vector. A separate field,
		/// cb_set_DDD, serves the overload that takes three doubles, so each JNI signature is bound
		/// on its own.
		/// </summary>
		static Delegate cb_set_Lcom_google_vr_sdk_base_sensors_internal_Vector3d_;
#pragma warning restore 0169

		static Delegate GetSet_Lcom_google_vr_sdk_base_sensors_internal_Vector3d_Handler ()
		{
			if (cb_set_Lcom_google_vr_sdk_base_sensors_internal_Vector3d_ == null)
				cb_set_Lcom_google_vr_sdk_base_sensors_internal_Vector3d_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Set_Lcom_google_vr_sdk_base_sensors_internal_Vector3d_);
			return cb_set_Lcom_google_vr_sdk_base_sensors_internal_Vector3d_;
		}

		/// <summary>
		/// Unwraps the receiver and the argument handle, then calls the vector overload of Set.
		/// </summary>
		static void n_Set_Lcom_google_vr_sdk_base_sensors_internal_Vector3d_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument is converted with DoNotTransfer, so Java keeps ownership of its
			// reference. A null becomes a null managed value.
			global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d? p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Set (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base.sensors.internal']/class[@name='Vector3d']/method[@name='set' and count(parameter)=1 and parameter[1][@type='com.google.vr.sdk.base.sensors.internal.Vector3d']]"
		[Register ("set", "(Lcom/google/vr/sdk/base/sensors/internal/Vector3d;)V", "GetSet_Lcom_google_vr_sdk_base_sensors_internal_Vector3d_Handler")]
		public virtual unsafe void Set (global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d? p0)
		{
			// Sends the handle of the argument's Java peer, or null if there is no argument, to
			// the "set(Vector3d)" overload.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("set.(Lcom/google/vr/sdk/base/sensors/internal/Vector3d;)V", this, __args);
		}

#pragma warning disable 0169
		static Delegate cb_set_DDD;
#pragma warning restore 0169

		/// <summary>
		/// This handler is registered under the "(DDD)V" signature, separately from the handler for
		/// the vector overload.
		/// </summary>
		static Delegate GetSet_DDDHandler ()
		{
			if (cb_set_DDD == null)
				cb_set_DDD = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double, double, double>) n_Set_DDD);
			return cb_set_DDD;
		}

		/// <summary>
		/// The three doubles come across in signature order and reach the overload of Set that
		/// takes three values.
		/// </summary>
		static void n_Set_DDD (IntPtr jnienv, IntPtr native__this, double p0, double p1, double p2)
		{
			global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Set (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base.sensors.internal']/class[@name='Vector3d']/method[@name='set' and count(parameter)=3 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='double']]"
		[Register ("set", "(DDD)V", "GetSet_DDDHandler")]
		public virtual unsafe void Set (double p0, double p1, double p2)
		{
			// Fills three stack slots in the order p0, p1, p2. For example, Set(4, 5, 6) sends 4,
			// 5 and 6 as the first, second and third doubles of "set(DDD)V".
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("set.(DDD)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the bridge delegate for setComponent. The ID suffix records its int and double
		/// parameters.
		/// </summary>
		static Delegate cb_setComponent_ID;
#pragma warning restore 0169

		static Delegate GetSetComponent_IDHandler ()
		{
			if (cb_setComponent_ID == null)
				cb_setComponent_ID = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, double>) n_SetComponent_ID);
			return cb_setComponent_ID;
		}

		/// <summary>
		/// Passes the int and the double through in order to the virtual SetComponent.
		/// </summary>
		static void n_SetComponent_ID (IntPtr jnienv, IntPtr native__this, int p0, double p1)
		{
			global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetComponent (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base.sensors.internal']/class[@name='Vector3d']/method[@name='setComponent' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='double']]"
		[Register ("setComponent", "(ID)V", "GetSetComponent_IDHandler")]
		public virtual unsafe void SetComponent (int p0, double p1)
		{
			// Two slots in signature order, with the int first and the double second, matching
			// "(ID)V".
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// No range check on the int is made on the managed side. The value goes to Java
			// exactly as it is given.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setComponent.(ID)V", this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the bridge delegate for setZero, following the same lazy pattern as the other
		/// handlers.
		/// </summary>
		static Delegate cb_setZero;
#pragma warning restore 0169

		static Delegate GetSetZeroHandler ()
		{
			if (cb_setZero == null)
				cb_setZero = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetZero);
			return cb_setZero;
		}

		/// <summary>
		/// Unwraps the receiver and forwards the call to the virtual SetZero.
		/// </summary>
		static void n_SetZero (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetZero ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base.sensors.internal']/class[@name='Vector3d']/method[@name='setZero' and count(parameter)=0]"
		[Register ("setZero", "()V", "GetSetZeroHandler")]
		public virtual unsafe void SetZero ()
		{
			// Calls Java setZero() with no arguments. The Java object's fields change, and X, Y
			// and Z show this on their next read.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setZero.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base.sensors.internal']/class[@name='Vector3d']/method[@name='sub' and count(parameter)=3 and parameter[1][@type='com.google.vr.sdk.base.sensors.internal.Vector3d'] and parameter[2][@type='com.google.vr.sdk.base.sensors.internal.Vector3d'] and parameter[3][@type='com.google.vr.sdk.base.sensors.internal.Vector3d']]"
		[Register ("sub", "(Lcom/google/vr/sdk/base/sensors/internal/Vector3d;Lcom/google/vr/sdk/base/sensors/internal/Vector3d;Lcom/google/vr/sdk/base/sensors/internal/Vector3d;)V", "")]
		public static unsafe void Sub (global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d p0, global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d p1, global::Com.Google.VR.Sdk.Base.Sensors.Internal.Vector3d p2)
		{
			// Three handle slots, in the order of the vector parameters of sub.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// Calls the Java static sub method. It returns void, so this wrapper hands nothing
			// back to the caller.
			_members.StaticMethods.InvokeVoidMethod ("sub.(Lcom/google/vr/sdk/base/sensors/internal/Vector3d;Lcom/google/vr/sdk/base/sensors/internal/Vector3d;Lcom/google/vr/sdk/base/sensors/internal/Vector3d;)V", __args);
		}
	}
}
