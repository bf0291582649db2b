/*
 * Wraps a Java FieldOfView object so managed code can read and set its four float edges, build or
 * copy instances, convert them to and from float arrays, and fill a perspective matrix. Each
 * managed call looks up a Java method by its name and JNI signature in the shared _members table,
 * then invokes it on the Java peer that Handle refers to. Calls also run the other way. For a
 * managed subclass, the Register attribute on each overridable member names a Get...Handler
 * method. That method's cached delegate lets Java call an n_ method, which finds the managed peer
 * and calls the virtual member, so overrides take effect. Arrays cross the boundary by copying,
 * and changes are copied back after each call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.VR.Sdk.Base
{
	/// <summary>
	/// The Register attribute ties this type to the named Java class. DoNotGenerateAcw means no
	/// Java wrapper class is produced for this type itself, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/vr/sdk/base/FieldOfView", DoNotGenerateAcw=true)]
	public class FieldOfView : global::Java.Lang.Object
	{
		/// <summary>
		/// Holds the Java class reference and caches method IDs for every call in this class. Its
		/// string keys have the form name.signature, such as getBottom.()F for a method that takes
		/// nothing and returns a float.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/vr/sdk/base/FieldOfView", typeof (FieldOfView));

		/// <summary>
		/// Raw JNI handle of the bound Java class, read from the shared member table.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, reports the bound Java class and managed type to the
		/// runtime, which uses them when dispatching calls on instances of managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer value says
		/// whether this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected FieldOfView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Each accessor calls the matching Java getter or setter. No value is kept on the managed
		/// side, so every read crosses into Java.
		/// </summary>
		public virtual unsafe float Bottom
		{
			[global::Android.Runtime.Register("getBottom", "()F", "GetGetBottomHandler")]
			get
			{
				const string __id = "getBottom.()F";
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
			[global::Android.Runtime.Register("setBottom", "(F)V", "GetSetBottom_FHandler")]
			set
			{
				const string __id = "setBottom.(F)V";
				// One JNI argument slot on the stack carries the new float to setBottom, whose
				// signature (F)V takes one float and returns nothing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as Bottom, aimed at getLeft and setLeft.
		/// </summary>
		public virtual unsafe float Left
		{
			[global::Android.Runtime.Register("getLeft", "()F", "GetGetLeftHandler")]
			get
			{
				const string __id = "getLeft.()F";
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
			[global::Android.Runtime.Register("setLeft", "(F)V", "GetSetLeft_FHandler")]
			set
			{
				const string __id = "setLeft.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as Bottom, aimed at getRight and setRight.
		/// </summary>
		public virtual unsafe float Right
		{
			[global::Android.Runtime.Register("getRight", "()F", "GetGetRightHandler")]
			get
			{
				const string __id = "getRight.()F";
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
			[global::Android.Runtime.Register("setRight", "(F)V", "GetSetRight_FHandler")]
			set
			{
				const string __id = "setRight.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as Bottom, aimed at getTop and setTop.
		/// </summary>
		public virtual unsafe float Top
		{
			[global::Android.Runtime.Register("getTop", "()F", "GetGetTopHandler")]
			get
			{
				const string __id = "getTop.()F";
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
			[global::Android.Runtime.Register("setTop", "(F)V", "GetSetTop_FHandler")]
			set
			{
				const string __id = "setTop.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		[global::Android.Runtime.Register ("cardboardV1FieldOfView", "()Lcom/google/vr/sdk/base/FieldOfView;", "")]
		public static unsafe global::Com.Google.VR.Sdk.Base.FieldOfView CardboardV1FieldOfView ()
		{
			const string __id = "cardboardV1FieldOfView.()Lcom/google/vr/sdk/base/FieldOfView;";
			try {
				// Static call, so no instance is passed. The returned local reference is handed to
				// the wrapper with TransferLocalRef, so the wrapper owns it and the caller does
				// not delete it.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.FieldOfView> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getBottom. It is created on the first
		/// request and reused after that.
		/// </summary>
		static Delegate cb_getBottom;
#pragma warning disable 0169
		static Delegate GetGetBottomHandler ()
		{
			if (cb_getBottom == null)
				cb_getBottom = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>)n_GetBottom);
			return cb_getBottom;
		}

		/// <summary>
		/// Entry point that Java calls. The lookup with DoNotTransfer leaves the reference owned by
		/// Java, and reading Bottom through the virtual property runs any managed override.
		/// </summary>
		static float n_GetBottom (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.FieldOfView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.FieldOfView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Bottom;
		}
#pragma warning restore 0169

		static Delegate cb_setBottom_F;
#pragma warning disable 0169
		static Delegate GetSetBottom_FHandler ()
		{
			if (cb_setBottom_F == null)
				cb_setBottom_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>)n_SetBottom_F);
			return cb_setBottom_F;
		}

		/// <summary>
		/// Same path for setBottom: the float from Java is assigned through the virtual property,
		/// so an overridden setter runs.
		/// </summary>
		static void n_SetBottom_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Google.VR.Sdk.Base.FieldOfView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.FieldOfView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Bottom = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='FieldOfView']/constructor[@name='FieldOfView' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FieldOfView () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the runtime builds this managed peer for a Java object
			// that exists. Returning here keeps a second Java object from being created.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// StartCreateInstance is given the runtime type, so a managed subclass gets its
				// own Java class. SetHandle attaches the new local reference and takes it over
				// before FinishCreateInstance completes construction.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='FieldOfView']/constructor[@name='FieldOfView' and count(parameter)=1 and parameter[1][@type='com.google.vr.sdk.base.FieldOfView']]"
		[Register (".ctor", "(Lcom/google/vr/sdk/base/FieldOfView;)V", "")]
		public unsafe FieldOfView (global::Com.Google.VR.Sdk.Base.FieldOfView p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null source is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Lcom/google/vr/sdk/base/FieldOfView;)V", ((object) this).GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/google/vr/sdk/base/FieldOfView;)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='FieldOfView']/constructor[@name='FieldOfView' and count(parameter)=4 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float']]"
		[Register (".ctor", "(FFFF)V", "")]
		public unsafe FieldOfView (float p0, float p1, float p2, float p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The four floats fill the slots in the order given, matching the (FFFF)V
				// constructor signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(FFFF)V", ((object) this).GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(FFFF)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Left, Right and Top use the same cached-delegate and n_ callback pattern as Bottom, each
		/// routing Java's call through the virtual property.
		/// </summary>
		static Delegate cb_getLeft;
#pragma warning disable 0169
		static Delegate GetGetLeftHandler ()
		{
			if (cb_getLeft == null)
				cb_getLeft = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>)n_GetLeft);
			return cb_getLeft;
		}

		static float n_GetLeft (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.FieldOfView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.FieldOfView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Left;
		}
#pragma warning restore 0169

		static Delegate cb_setLeft_F;
#pragma warning disable 0169
		static Delegate GetSetLeft_FHandler ()
		{
			if (cb_setLeft_F == null)
				cb_setLeft_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>)n_SetLeft_F);
			return cb_setLeft_F;
		}

		static void n_SetLeft_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Google.VR.Sdk.Base.FieldOfView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.FieldOfView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Left = p0;
		}
#pragma warning restore 0169

		static Delegate cb_getRight;
#pragma warning disable 0169
		static Delegate GetGetRightHandler ()
		{
			if (cb_getRight == null)
				cb_getRight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>)n_GetRight);
			return cb_getRight;
		}

		static float n_GetRight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.FieldOfView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.FieldOfView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Right;
		}
#pragma warning restore 0169

		static Delegate cb_setRight_F;
#pragma warning disable 0169
		static Delegate GetSetRight_FHandler ()
		{
			if (cb_setRight_F == null)
				cb_setRight_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>)n_SetRight_F);
			return cb_setRight_F;
		}

		static void n_SetRight_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Google.VR.Sdk.Base.FieldOfView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.FieldOfView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Right = p0;
		}
#pragma warning restore 0169

		static Delegate cb_getTop;
#pragma warning disable 0169
		static Delegate GetGetTopHandler ()
		{
			if (cb_getTop == null)
				cb_getTop = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>)n_GetTop);
			return cb_getTop;
		}

		static float n_GetTop (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.FieldOfView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.FieldOfView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Top;
		}
#pragma warning restore 0169

		static Delegate cb_setTop_F;
#pragma warning disable 0169
		static Delegate GetSetTop_FHandler ()
		{
			if (cb_setTop_F == null)
				cb_setTop_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>)n_SetTop_F);
			return cb_setTop_F;
		}

		static void n_SetTop_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Google.VR.Sdk.Base.FieldOfView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.FieldOfView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Top = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Connector for copy. Java passes both objects as raw references, and both are wrapped
		/// without taking ownership before the virtual Copy runs.
		/// </summary>
		static Delegate cb_copy_Lcom_google_vr_sdk_base_FieldOfView_;
#pragma warning disable 0169
		static Delegate GetCopy_Lcom_google_vr_sdk_base_FieldOfView_Handler ()
		{
			if (cb_copy_Lcom_google_vr_sdk_base_FieldOfView_ == null)
				cb_copy_Lcom_google_vr_sdk_base_FieldOfView_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>)n_Copy_Lcom_google_vr_sdk_base_FieldOfView_);
			return cb_copy_Lcom_google_vr_sdk_base_FieldOfView_;
		}

		static void n_Copy_Lcom_google_vr_sdk_base_FieldOfView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.FieldOfView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.FieldOfView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.VR.Sdk.Base.FieldOfView p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.FieldOfView> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Copy (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='FieldOfView']/method[@name='copy' and count(parameter)=1 and parameter[1][@type='com.google.vr.sdk.base.FieldOfView']]"
		[Register ("copy", "(Lcom/google/vr/sdk/base/FieldOfView;)V", "GetCopy_Lcom_google_vr_sdk_base_FieldOfView_Handler")]
		public virtual unsafe void Copy (global::Com.Google.VR.Sdk.Base.FieldOfView p0)
		{
			// Passes p0's handle to Java's copy, or a zero handle for null. The method returns
			// nothing, so its effect stays on the Java objects.
			const string __id = "copy.(Lcom/google/vr/sdk/base/FieldOfView;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("parseFromProtobuf", "([F)Lcom/google/vr/sdk/base/FieldOfView;", "")]
		public static unsafe global::Com.Google.VR.Sdk.Base.FieldOfView ParseFromProtobuf (float[] p0)
		{
			const string __id = "parseFromProtobuf.([F)Lcom/google/vr/sdk/base/FieldOfView;";
			// NewArray copies p0 into a new Java float array, held as a local reference for the
			// length of the call.
			var p1_array = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p1_array);
				// Static call with the array as its single argument. The resulting local reference
				// is owned by the returned wrapper.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.FieldOfView> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether or not the call throws. Any change Java made to the array is copied
				// back into p0, and then the local reference is released. Both steps are skipped
				// when p0 is null.
				if (p0 != null) {
					JNIEnv.CopyArray (p1_array, p0);
					JNIEnv.DeleteLocalRef (p1_array);
				}
			}
		}

		/// <summary>
		/// Connector for setAngles. Java's four floats are passed unchanged, in order, to the
		/// virtual SetAngles.
		/// </summary>
		static Delegate cb_setAngles_FFFF;
#pragma warning disable 0169
		static Delegate GetSetAngles_FFFFHandler ()
		{
			if (cb_setAngles_FFFF == null)
				cb_setAngles_FFFF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, float, float>)n_SetAngles_FFFF);
			return cb_setAngles_FFFF;
		}

		static void n_SetAngles_FFFF (IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2, float p3)
		{
			global::Com.Google.VR.Sdk.Base.FieldOfView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.FieldOfView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAngles (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='FieldOfView']/method[@name='setAngles' and count(parameter)=4 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='float']]"
		[Register ("setAngles", "(FFFF)V", "GetSetAngles_FFFFHandler")]
		public virtual unsafe void SetAngles (float p0, float p1, float p2, float p3)
		{
			const string __id = "setAngles.(FFFF)V";
			try {
				// Four float slots, filled in the given order to match the (FFFF)V signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_toPerspectiveMatrix_FFarrayFI;
#pragma warning disable 0169
		static Delegate GetToPerspectiveMatrix_FFarrayFIHandler ()
		{
			if (cb_toPerspectiveMatrix_FFarrayFI == null)
				cb_toPerspectiveMatrix_FFarrayFI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, IntPtr, int>)n_ToPerspectiveMatrix_FFarrayFI);
			return cb_toPerspectiveMatrix_FFarrayFI;
		}

		/// <summary>
		/// Java-to-managed direction: the Java array is copied into a new managed array and the
		/// virtual method runs on it. Its writes are then copied back into the Java array so the
		/// Java caller sees them.
		/// </summary>
		static void n_ToPerspectiveMatrix_FFarrayFI (IntPtr jnienv, IntPtr native__this, float p0, float p1, IntPtr native_p2, int p3)
		{
			global::Com.Google.VR.Sdk.Base.FieldOfView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.FieldOfView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			float[] p2 = (float[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (float));
			__this.ToPerspectiveMatrix (p0, p1, p2, p3);
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='FieldOfView']/method[@name='toPerspectiveMatrix' and count(parameter)=4 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float[]'] and parameter[4][@type='int']]"
		[Register ("toPerspectiveMatrix", "(FF[FI)V", "GetToPerspectiveMatrix_FFarrayFIHandler")]
		public virtual unsafe void ToPerspectiveMatrix (float p0, float p1, float[] p2, int p3)
		{
			const string __id = "toPerspectiveMatrix.(FF[FI)V";
			// The caller's array is copied into a Java array for the call. The signature (FF[FI)V
			// takes two floats, a float array and an int, and returns nothing.
			var p2_array = JNIEnv.NewArray (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2_array);
				__args [3] = new JniArgumentValue (p3);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Anything the Java method wrote into the array reaches the caller's p2 only
				// through this copy-back, which runs before the local reference is deleted. With a
				// null p2, nothing is copied or freed.
				if (p2 != null) {
					JNIEnv.CopyArray (p2_array, p2);
					JNIEnv.DeleteLocalRef (p2_array);
				}
			}
		}

		static Delegate cb_toProtobuf;
#pragma warning disable 0169
		static Delegate GetToProtobufHandler ()
		{
			if (cb_toProtobuf == null)
				cb_toProtobuf = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>)n_ToProtobuf);
			return cb_toProtobuf;
		}

		/// <summary>
		/// Returns the override's managed array to Java as a newly created Java array reference.
		/// </summary>
		static IntPtr n_ToProtobuf (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.FieldOfView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.FieldOfView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.ToProtobuf ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("toProtobuf", "()[F", "GetToProtobufHandler")]
		public virtual unsafe float[] ToProtobuf ()
		{
			const string __id = "toProtobuf.()[F";
			try {
				// The Java result is copied into a new managed float[], and TransferLocalRef lets
				// GetArray release the local reference. Because the result is a copy, later
				// changes to it do not reach Java.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (float[]) JNIEnv.GetArray (__result.Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
			} finally {
			}
		}
	}
}
