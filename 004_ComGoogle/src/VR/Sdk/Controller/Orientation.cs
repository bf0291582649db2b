/*
 * Wraps the Java class com/google/vr/sdk/controller/Orientation, which holds the float fields w,
 * x, y and z. Calls cross JNI in both directions. Managed callers reach the Java constructors and
 * methods through the shared _members table. Each virtual method's Register attribute names a
 * handler getter, whose n_ callback lets Java invoke a managed override. Methods that take float[]
 * copy the managed array into a new Java array, make the call, then copy it back, so writes on the
 * Java side reach the caller's array. The W, X, Y and Z properties read and write the live Java
 * fields, and no managed copy is kept.
 */
#nullable restore
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.VR.Sdk.Controller
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.vr.sdk.controller']/class[@name='Orientation']"
	[global::Android.Runtime.Register ("com/google/vr/sdk/controller/Orientation", DoNotGenerateAcw=true)]
	public class Orientation : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class and the field, method and constructor IDs under keys such as
		/// "set.(FFFF)V" or "w.F"; every member below uses it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/vr/sdk/controller/Orientation", typeof (Orientation));

		internal new static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}


		/// <summary>
		/// Gives the Java.Lang.Object base this class's handle and managed type, which it compares
		/// with the runtime type of an instance, including managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		/// <summary>
		/// Adopts an existing Java reference, for example when the runtime wraps an object that
		/// Java returned; transfer decides who releases the handle.
		/// </summary>
		protected Orientation (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Created on first request and reused afterwards, so every registration of the native
		/// set(FFFF) shares one delegate instance.
		/// </summary>
		static Delegate cb_set_FFFF;
		#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Set(float, float, float, float); the runtime calls it
		/// to bind that Java method to n_Set_FFFF when a managed subclass overrides Set.
		/// </summary>
		static Delegate GetSet_FFFFHandler ()
		{
			if (cb_set_FFFF == null)
				cb_set_FFFF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float, float>) n_Set_FFFF);
			return cb_set_FFFF;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer for native__this with DoNotTransfer,
		/// because that reference belongs to the JNI caller. It then calls the virtual Set, so a
		/// managed override runs.
		/// </summary>
		static void n_Set_FFFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2, float p3)
		{
			global::Com.Google.VR.Sdk.Controller.Orientation.GetObject<global::Com.Google.VR.Sdk.Controller.Orientation>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.Set (p0, p1, p2, p3);
		}
		#pragma warning restore 0169

		static Delegate cb_set_arrayF;
		#pragma warning disable 0169
		static Delegate GetSet_arrayFHandler ()
		{
			if (cb_set_arrayF == null)
				cb_set_arrayF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Set_arrayF);
			return cb_set_arrayF;
		}

		/// <summary>
		/// Copies the Java array into a new managed array, runs Set, then copies the managed array
		/// back into the same Java array. This lets in-place edits made by an override reach the
		/// Java caller. A null Java array gives a null p0, and the copy-back is skipped.
		/// </summary>
		static void n_Set_arrayF (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Controller.Orientation? __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Controller.Orientation>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var p0 = (float[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (float));
			__this!.Set (p0);
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
		}
		#pragma warning restore 0169

		static Delegate cb_toAxisAngleString;
		#pragma warning disable 0169
		static Delegate GetToAxisAngleStringHandler ()
		{
			if (cb_toAxisAngleString == null)
				cb_toAxisAngleString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToAxisAngleString);
			return cb_toAxisAngleString;
		}

		static IntPtr n_ToAxisAngleString (IntPtr jnienv, IntPtr native__this)
		{
			// Turns the managed result into a new Java string, which becomes the return value of
			// the JNI call.
			return global::Android.Runtime.JNIEnv.NewString (global::Com.Google.VR.Sdk.Controller.Orientation.GetObject<global::Com.Google.VR.Sdk.Controller.Orientation>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!.ToAxisAngleString ());
		}
		#pragma warning restore 0169

		static Delegate cb_toForwardVector_arrayF;
		#pragma warning disable 0169
		static Delegate GetToForwardVector_arrayFHandler ()
		{
			if (cb_toForwardVector_arrayF == null)
				cb_toForwardVector_arrayF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ToForwardVector_arrayF);
			return cb_toForwardVector_arrayF;
		}

		/// <summary>
		/// Like n_Set_arrayF, the argument array is copied in and then back. The result is also
		/// placed in a new Java array, so Java receives a separate object even if the override
		/// returns p0 itself.
		/// </summary>
		static IntPtr n_ToForwardVector_arrayF (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Controller.Orientation? __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Controller.Orientation>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var p0 = (float[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (float));
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray (__this!.ToForwardVector (p0));
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
		#pragma warning restore 0169

		static Delegate cb_toRotationMatrix_arrayF;
		#pragma warning disable 0169
		static Delegate GetToRotationMatrix_arrayFHandler ()
		{
			if (cb_toRotationMatrix_arrayF == null)
				cb_toRotationMatrix_arrayF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ToRotationMatrix_arrayF);
			return cb_toRotationMatrix_arrayF;
		}

		/// <summary>
		/// Same marshalling as n_ToForwardVector_arrayF. Edits to the argument array are copied
		/// back only after the managed call has returned its result.
		/// </summary>
		static IntPtr n_ToRotationMatrix_arrayF (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Controller.Orientation? __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Controller.Orientation>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var p0 = (float[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (float));
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray (__this!.ToRotationMatrix (p0));
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
		#pragma warning restore 0169

		static Delegate cb_toYawPitchRollDegrees_arrayF;
		#pragma warning disable 0169
		static Delegate GetToYawPitchRollDegrees_arrayFHandler ()
		{
			if (cb_toYawPitchRollDegrees_arrayF == null)
				cb_toYawPitchRollDegrees_arrayF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ToYawPitchRollDegrees_arrayF);
			return cb_toYawPitchRollDegrees_arrayF;
		}

		static IntPtr n_ToYawPitchRollDegrees_arrayF (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Controller.Orientation? __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Controller.Orientation>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var p0 = (float[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (float));
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray (__this!.ToYawPitchRollDegrees (p0));
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
		#pragma warning restore 0169

		static Delegate cb_toYawPitchRollRadians_arrayF;
		#pragma warning disable 0169
		static Delegate GetToYawPitchRollRadians_arrayFHandler ()
		{
			if (cb_toYawPitchRollRadians_arrayF == null)
				cb_toYawPitchRollRadians_arrayF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ToYawPitchRollRadians_arrayF);
			return cb_toYawPitchRollRadians_arrayF;
		}

		/// <summary>
		/// Same marshalling as the other array callbacks. It forwards to the virtual
		/// ToYawPitchRollRadians, so a subclass override decides both the returned array and any
		/// writes to p0.
		/// </summary>
		static IntPtr n_ToYawPitchRollRadians_arrayF (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Controller.Orientation? __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Controller.Orientation>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var p0 = (float[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (float));
			IntPtr __ret = global::Android.Runtime.JNIEnv.NewArray (__this!.ToYawPitchRollRadians (p0));
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.vr.sdk.controller']/class[@name='Orientation']/field[@name='w']"
		[Register ("w")]
		public float W {
			get {
				// The key is the field name plus the JNI type code F (float). Each get is a JNI
				// read of the live Java field, so changes made on the Java side are seen at once.
				return _members.InstanceFields.GetSingleValue ("w.F", this)!;
			}
			set {
				// Writes straight into the Java object; no managed copy exists to keep in sync.
				_members.InstanceFields.SetValue ("w.F", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.vr.sdk.controller']/class[@name='Orientation']/field[@name='x']"
		[Register ("x")]
		public float X {
			get {
				// Same live JNI read as W, keyed by "x.F".
				return _members.InstanceFields.GetSingleValue ("x.F", this)!;
			}
			set {
				_members.InstanceFields.SetValue ("x.F", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.vr.sdk.controller']/class[@name='Orientation']/field[@name='y']"
		[Register ("y")]
		public float Y {
			get {
				return _members.InstanceFields.GetSingleValue ("y.F", this)!;
			}
			set {
				// Like the other setters, this writes through to the Java field at once.
				_members.InstanceFields.SetValue ("y.F", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.google.vr.sdk.controller']/class[@name='Orientation']/field[@name='z']"
		[Register ("z")]
		public float Z {
			get {
				return _members.InstanceFields.GetSingleValue ("z.F", this)!;
			}
			set {
				_members.InstanceFields.SetValue ("z.F", this, value);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.vr.sdk.controller']/class[@name='Orientation']/constructor[@name='Orientation' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Orientation () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java handle is already attached to this instance, the Java object already
			// exists. Creating another would leave two Java objects behind one wrapper, so the
			// constructor returns early.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// StartCreateInstance obtains the Java object using this.GetType(), so a managed
			// subclass is matched to its own Java class. SetHandle adopts the returned local
			// reference as this wrapper's handle before FinishCreateInstance completes
			// construction with the same signature.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.vr.sdk.controller']/class[@name='Orientation']/constructor[@name='Orientation' and count(parameter)=4]"
		[global::Android.Runtime.Register (".ctor", "(FFFF)V", "")]
		public unsafe Orientation (float p0, float p1, float p2, float p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The four floats are stored in order p0 to p3, matching the parameter order of the
			// "(FFFF)V" constructor signature.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
			__args [0] = new global::Java.Interop.JniArgumentValue (p0);
			__args [1] = new global::Java.Interop.JniArgumentValue (p1);
			__args [2] = new global::Java.Interop.JniArgumentValue (p2);
			__args [3] = new global::Java.Interop.JniArgumentValue (p3);
			// The signature and argument buffer are passed to both StartCreateInstance and
			// FinishCreateInstance; the two calls must use the same signature.
			var __r = _members.InstanceMethods.StartCreateInstance ("(FFFF)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(FFFF)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.controller']/class[@name='Orientation']/method[@name='fromAxisAngleDegrees' and count(parameter)=4 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float']]"
		[global::Android.Runtime.Register ("fromAxisAngleDegrees", "(FFFF)Lcom/google/vr/sdk/controller/Orientation;", "")]
		public static unsafe global::Com.Google.VR.Sdk.Controller.Orientation? FromAxisAngleDegrees (float p0, float p1, float p2, float p3)
		{
			const string __id = "fromAxisAngleDegrees.(FFFF)Lcom/google/vr/sdk/controller/Orientation;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				// The static call returns a local reference. GetObject with TransferLocalRef gives
				// it to the resulting wrapper, and a null Java result gives null.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Controller.Orientation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.controller']/class[@name='Orientation']/method[@name='set' and count(parameter)=4 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float']]"
		[global::Android.Runtime.Register ("set", "(FFFF)V", "GetSet_FFFFHandler")]
		public virtual unsafe void Set (float p0, float p1, float p2, float p3)
		{
			const string __id = "set.(FFFF)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
				__args [0] = new global::Java.Interop.JniArgumentValue (p0);
				__args [1] = new global::Java.Interop.JniArgumentValue (p1);
				__args [2] = new global::Java.Interop.JniArgumentValue (p2);
				__args [3] = new global::Java.Interop.JniArgumentValue (p3);
				// Dispatched virtually on the Java object, so when this is a managed subclass, the
				// registered n_Set_FFFF callback can route back to its override.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.controller']/class[@name='Orientation']/method[@name='set' and count(parameter)=1 and parameter[1][@type='float[]']]"
		[global::Android.Runtime.Register ("set", "([F)V", "GetSet_arrayFHandler")]
		public virtual unsafe void Set (float[]? p0)
		{
			const string __id = "set.([F)V";
			// Copies p0 into a new Java array before the call. The finally block copies it back
			// and frees the local reference only when p0 is non-null.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (p0 != null) {
					// The copy-back makes writes done by Java visible in the caller's array.
					// Deleting the local reference keeps repeated calls, such as once per frame,
					// from filling the JNI local reference table.
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.controller']/class[@name='Orientation']/method[@name='toAxisAngleString' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toAxisAngleString", "()Ljava/lang/String;", "GetToAxisAngleStringHandler")]
		public virtual unsafe string? ToAxisAngleString ()
		{
			const string __id = "toAxisAngleString.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString with TransferLocalRef converts the Java string and releases its
				// reference; a null Java string gives null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.controller']/class[@name='Orientation']/method[@name='toForwardVector' and count(parameter)=1 and parameter[1][@type='float[]']]"
		[global::Android.Runtime.Register ("toForwardVector", "([F)[F", "GetToForwardVector_arrayFHandler")]
		public virtual unsafe float[]? ToForwardVector (float[]? p0)
		{
			const string __id = "toForwardVector.([F)[F";
			// p0 serves as input and also as a buffer Java may write to; the same copy-in,
			// copy-back pattern as Set(float[]) applies.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is converted to a new managed array before finally runs. If Java
				// returns the same array it was given, the caller gets two managed arrays with
				// equal contents: this returned copy and p0 refreshed by the copy-back.
				return (float[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
			} finally {
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.controller']/class[@name='Orientation']/method[@name='toRotationMatrix' and count(parameter)=1 and parameter[1][@type='float[]']]"
		[global::Android.Runtime.Register ("toRotationMatrix", "([F)[F", "GetToRotationMatrix_arrayFHandler")]
		public virtual unsafe float[]? ToRotationMatrix (float[]? p0)
		{
			const string __id = "toRotationMatrix.([F)[F";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Result and argument are marshalled as in ToForwardVector. The returned managed
				// array is never the same object as p0, even when Java returns its input.
				return (float[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
			} finally {
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.controller']/class[@name='Orientation']/method[@name='toYawPitchRollDegrees' and count(parameter)=1 and parameter[1][@type='float[]']]"
		[global::Android.Runtime.Register ("toYawPitchRollDegrees", "([F)[F", "GetToYawPitchRollDegrees_arrayFHandler")]
		public virtual unsafe float[]? ToYawPitchRollDegrees (float[]? p0)
		{
			const string __id = "toYawPitchRollDegrees.([F)[F";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The local reference for the result is released by GetArray through
				// TransferLocalRef; the argument's local reference is released separately in
				// finally.
				return (float[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
			} finally {
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.controller']/class[@name='Orientation']/method[@name='toYawPitchRollRadians' and count(parameter)=1 and parameter[1][@type='float[]']]"
		[global::Android.Runtime.Register ("toYawPitchRollRadians", "([F)[F", "GetToYawPitchRollRadians_arrayFHandler")]
		public virtual unsafe float[]? ToYawPitchRollRadians (float[]? p0)
		{
			const string __id = "toYawPitchRollRadians.([F)[F";
			// A null p0 skips the whole finally block, so there is no copy-back and no
			// DeleteLocalRef for the argument.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Same conversion as the other array-returning methods: a null Java result gives
				// null, otherwise a new managed float[] holding a copy of the Java values.
				return (float[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
			} finally {
				if (p0 != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

	}
}
