/*
 * Connects the Java GvrView$StereoRenderer interface, whose callbacks work per eye and per frame,
 * to managed code. Managed calls on a Java-only implementation go through IStereoRendererInvoker.
 * The invoker checks the handle's type, keeps a global reference to the object's class and calls
 * each Java method by a method ID it resolves once per instance. Java calls into a managed
 * implementation enter through the n_ methods, whose delegates the runtime gets from the static
 * Get...Handler connectors named in the Register attributes. The shape matches the IRenderer
 * bridge, with OnDrawEye and OnNewFrame in place of OnDrawFrame.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.VR.Sdk.Base {
	public partial class GvrView {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/interface[@name='GvrView.StereoRenderer']"
		[Register ("com/google/vr/sdk/base/GvrView$StereoRenderer", "", "Com.Google.VR.Sdk.Base.GvrView/IStereoRendererInvoker")]
		public partial interface IStereoRenderer : IJavaObject, IDisposable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/interface[@name='GvrView.StereoRenderer']/method[@name='onDrawEye' and count(parameter)=1 and parameter[1][@type='com.google.vr.sdk.base.Eye']]"
			[Register ("onDrawEye", "(Lcom/google/vr/sdk/base/Eye;)V", "GetOnDrawEye_Lcom_google_vr_sdk_base_Eye_Handler:Com.Google.VR.Sdk.Base.GvrView/IStereoRendererInvoker, Lip.Player.Android.GvrBinding")]
			void OnDrawEye (global::Com.Google.VR.Sdk.Base.Eye p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/interface[@name='GvrView.StereoRenderer']/method[@name='onFinishFrame' and count(parameter)=1 and parameter[1][@type='com.google.vr.sdk.base.Viewport']]"
			[Register ("onFinishFrame", "(Lcom/google/vr/sdk/base/Viewport;)V", "GetOnFinishFrame_Lcom_google_vr_sdk_base_Viewport_Handler:Com.Google.VR.Sdk.Base.GvrView/IStereoRendererInvoker, Lip.Player.Android.GvrBinding")]
			void OnFinishFrame (global::Com.Google.VR.Sdk.Base.Viewport p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/interface[@name='GvrView.StereoRenderer']/method[@name='onNewFrame' and count(parameter)=1 and parameter[1][@type='com.google.vr.sdk.base.HeadTransform']]"
			[Register ("onNewFrame", "(Lcom/google/vr/sdk/base/HeadTransform;)V", "GetOnNewFrame_Lcom_google_vr_sdk_base_HeadTransform_Handler:Com.Google.VR.Sdk.Base.GvrView/IStereoRendererInvoker, Lip.Player.Android.GvrBinding")]
			void OnNewFrame (global::Com.Google.VR.Sdk.Base.HeadTransform p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/interface[@name='GvrView.StereoRenderer']/method[@name='onRendererShutdown' and count(parameter)=0]"
			[Register ("onRendererShutdown", "()V", "GetOnRendererShutdownHandler:Com.Google.VR.Sdk.Base.GvrView/IStereoRendererInvoker, Lip.Player.Android.GvrBinding")]
			void OnRendererShutdown ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/interface[@name='GvrView.StereoRenderer']/method[@name='onSurfaceChanged' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
			[Register ("onSurfaceChanged", "(II)V", "GetOnSurfaceChanged_IIHandler:Com.Google.VR.Sdk.Base.GvrView/IStereoRendererInvoker, Lip.Player.Android.GvrBinding")]
			void OnSurfaceChanged (int p0, int p1);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/interface[@name='GvrView.StereoRenderer']/method[@name='onSurfaceCreated' and count(parameter)=1 and parameter[1][@type='javax.microedition.khronos.egl.EGLConfig']]"
			[Register ("onSurfaceCreated", "(Ljavax/microedition/khronos/egl/EGLConfig;)V", "GetOnSurfaceCreated_Ljavax_microedition_khronos_egl_EGLConfig_Handler:Com.Google.VR.Sdk.Base.GvrView/IStereoRendererInvoker, Lip.Player.Android.GvrBinding")]
			void OnSurfaceCreated (global::Javax.Microedition.Khronos.Egl.EGLConfig p0);
		}

		/// <summary>
		/// Wrapper only: no Java class is emitted for it, because it exists solely to drive
		/// StereoRenderer objects that were created on the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/vr/sdk/base/GvrView$StereoRenderer", DoNotGenerateAcw=true)]
		internal class IStereoRendererInvoker : global::Java.Lang.Object, global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer {

			/// <summary>
			/// The wrapped object's concrete Java class, held as a global reference. It is set by
			/// the constructor and is zero again after Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed view of a StereoRenderer handle. An object that already has a
			/// managed peer comes back as that peer rather than as a new invoker.
			/// </summary>
			public static global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer> (handle, transfer);
			}

			/// <summary>
			/// Static because it has to run before the base constructor stores the handle. On a
			/// mismatch it throws instead of returning, so no invoker is ever built around an
			/// object of the wrong Java type.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.vr.sdk.base.GvrView.StereoRenderer"));
				return handle;
			}

			/// <summary>
			/// The class reference is freed first, then base disposal releases the object handle.
			/// The zero assignment lets repeated Dispose calls skip the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate(handle) is evaluated as the base argument, so by the time this body runs
			/// Handle is set and of the right type. The local class reference from the lookup is
			/// kept as a global one and then dropped.
			/// </summary>
			public IStereoRendererInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// The cb_ delegate caches are static, so each exists once in the process after it is
			/// created. The id_ method ID caches belong to each invoker and start at zero, so the
			/// first call of each method on a new invoker does one GetMethodID lookup.
			/// </summary>
			static Delegate cb_onDrawEye_Lcom_google_vr_sdk_base_Eye_;
			IntPtr id_onDrawEye_Lcom_google_vr_sdk_base_Eye_;
			static Delegate cb_onFinishFrame_Lcom_google_vr_sdk_base_Viewport_;
			IntPtr id_onFinishFrame_Lcom_google_vr_sdk_base_Viewport_;
			static Delegate cb_onNewFrame_Lcom_google_vr_sdk_base_HeadTransform_;
			IntPtr id_onNewFrame_Lcom_google_vr_sdk_base_HeadTransform_;
			static Delegate cb_onRendererShutdown;
			IntPtr id_onRendererShutdown;
			static Delegate cb_onSurfaceChanged_II;
			IntPtr id_onSurfaceChanged_II;
			static Delegate cb_onSurfaceCreated_Ljavax_microedition_khronos_egl_EGLConfig_;
			IntPtr id_onSurfaceCreated_Ljavax_microedition_khronos_egl_EGLConfig_;

			/// <summary>
			/// The interface's own class, used only for the instanceof test in Validate.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Points at class_ref, the object's concrete class, rather than the interface class
			/// held in _members.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// The managed type registered in _members, which is IStereoRendererInvoker.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The returned delegate is what Java's native onDrawEye method is bound to when a
			/// managed implementation is registered. It is built once and then served from the
			/// static field.
			/// </summary>
			static Delegate GetOnDrawEye_Lcom_google_vr_sdk_base_Eye_Handler ()
			{
				if (cb_onDrawEye_Lcom_google_vr_sdk_base_Eye_ == null)
					cb_onDrawEye_Lcom_google_vr_sdk_base_Eye_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDrawEye_Lcom_google_vr_sdk_base_Eye_);
				return cb_onDrawEye_Lcom_google_vr_sdk_base_Eye_;
			}

			/// <summary>
			/// Per-eye entry point. The Java object and its Eye are looked up from references the
			/// JNI call still owns (DoNotTransfer), then the managed OnDrawEye runs synchronously
			/// on the calling thread.
			/// </summary>
			static void n_OnDrawEye_Lcom_google_vr_sdk_base_Eye_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.VR.Sdk.Base.Eye p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Eye> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnDrawEye (p0);
			}

			/// <summary>
			/// Looks up onDrawEye with the signature (Lcom/google/vr/sdk/base/Eye;)V on the
			/// object's class the first time, then reuses that ID for every later call on this
			/// invoker.
			/// </summary>
			public unsafe void OnDrawEye (global::Com.Google.VR.Sdk.Base.Eye p0)
			{
				if (id_onDrawEye_Lcom_google_vr_sdk_base_Eye_ == IntPtr.Zero)
					id_onDrawEye_Lcom_google_vr_sdk_base_Eye_ = JNIEnv.GetMethodID (class_ref, "onDrawEye", "(Lcom/google/vr/sdk/base/Eye;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Calls through Handle, the wrapped object, so the implementation's own onDrawEye
				// runs.
				JNIEnv.CallVoidMethod (Handle, id_onDrawEye_Lcom_google_vr_sdk_base_Eye_, __args);
			}

			/// <summary>
			/// Lazy delegate for onFinishFrame. It has the same Action shape as onDrawEye, since
			/// both take one object argument.
			/// </summary>
			static Delegate GetOnFinishFrame_Lcom_google_vr_sdk_base_Viewport_Handler ()
			{
				if (cb_onFinishFrame_Lcom_google_vr_sdk_base_Viewport_ == null)
					cb_onFinishFrame_Lcom_google_vr_sdk_base_Viewport_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFinishFrame_Lcom_google_vr_sdk_base_Viewport_);
				return cb_onFinishFrame_Lcom_google_vr_sdk_base_Viewport_;
			}

			/// <summary>
			/// Maps the Viewport handle without taking ownership; a Java null becomes a null
			/// Viewport.
			/// </summary>
			static void n_OnFinishFrame_Lcom_google_vr_sdk_base_Viewport_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.VR.Sdk.Base.Viewport p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Viewport> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnFinishFrame (p0);
			}

			/// <summary>
			/// Puts the Viewport's handle, or zero for null, into a one-slot stack array and calls
			/// Java's onFinishFrame.
			/// </summary>
			public unsafe void OnFinishFrame (global::Com.Google.VR.Sdk.Base.Viewport p0)
			{
				if (id_onFinishFrame_Lcom_google_vr_sdk_base_Viewport_ == IntPtr.Zero)
					id_onFinishFrame_Lcom_google_vr_sdk_base_Viewport_ = JNIEnv.GetMethodID (class_ref, "onFinishFrame", "(Lcom/google/vr/sdk/base/Viewport;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onFinishFrame_Lcom_google_vr_sdk_base_Viewport_, __args);
			}

			/// <summary>
			/// Delegate for onNewFrame, which receives a HeadTransform. It is created on first
			/// request.
			/// </summary>
			static Delegate GetOnNewFrame_Lcom_google_vr_sdk_base_HeadTransform_Handler ()
			{
				if (cb_onNewFrame_Lcom_google_vr_sdk_base_HeadTransform_ == null)
					cb_onNewFrame_Lcom_google_vr_sdk_base_HeadTransform_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnNewFrame_Lcom_google_vr_sdk_base_HeadTransform_);
				return cb_onNewFrame_Lcom_google_vr_sdk_base_HeadTransform_;
			}

			/// <summary>
			/// Turns the HeadTransform handle into its managed wrapper and passes it to the managed
			/// OnNewFrame.
			/// </summary>
			static void n_OnNewFrame_Lcom_google_vr_sdk_base_HeadTransform_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.VR.Sdk.Base.HeadTransform p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.HeadTransform> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnNewFrame (p0);
			}

			/// <summary>
			/// Resolves onNewFrame once per invoker and sends the HeadTransform handle. A null head
			/// transform is sent as Java null.
			/// </summary>
			public unsafe void OnNewFrame (global::Com.Google.VR.Sdk.Base.HeadTransform p0)
			{
				if (id_onNewFrame_Lcom_google_vr_sdk_base_HeadTransform_ == IntPtr.Zero)
					id_onNewFrame_Lcom_google_vr_sdk_base_HeadTransform_ = JNIEnv.GetMethodID (class_ref, "onNewFrame", "(Lcom/google/vr/sdk/base/HeadTransform;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onNewFrame_Lcom_google_vr_sdk_base_HeadTransform_, __args);
			}

			/// <summary>
			/// Two-parameter Action holding only the environment and the target, since
			/// onRendererShutdown takes no arguments.
			/// </summary>
			static Delegate GetOnRendererShutdownHandler ()
			{
				if (cb_onRendererShutdown == null)
					cb_onRendererShutdown = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRendererShutdown);
				return cb_onRendererShutdown;
			}

			/// <summary>
			/// Maps native__this and calls the managed OnRendererShutdown; there is nothing else to
			/// convert.
			/// </summary>
			static void n_OnRendererShutdown (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnRendererShutdown ();
			}

			/// <summary>
			/// No argument array is built. The call uses the CallVoidMethod overload without
			/// arguments, which is why this member needs no unsafe context.
			/// </summary>
			public void OnRendererShutdown ()
			{
				if (id_onRendererShutdown == IntPtr.Zero)
					id_onRendererShutdown = JNIEnv.GetMethodID (class_ref, "onRendererShutdown", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_onRendererShutdown);
			}

			/// <summary>
			/// Ints pass through JNI by value, as the int slots in the Action show.
			/// </summary>
			static Delegate GetOnSurfaceChanged_IIHandler ()
			{
				if (cb_onSurfaceChanged_II == null)
					cb_onSurfaceChanged_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnSurfaceChanged_II);
				return cb_onSurfaceChanged_II;
			}

			/// <summary>
			/// Forwards p0 and p1 unchanged to the managed OnSurfaceChanged.
			/// </summary>
			static void n_OnSurfaceChanged_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnSurfaceChanged (p0, p1);
			}

			/// <summary>
			/// Two JValue slots hold p0 then p1, in the order the (II)V signature requires.
			/// </summary>
			public unsafe void OnSurfaceChanged (int p0, int p1)
			{
				if (id_onSurfaceChanged_II == IntPtr.Zero)
					id_onSurfaceChanged_II = JNIEnv.GetMethodID (class_ref, "onSurfaceChanged", "(II)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_onSurfaceChanged_II, __args);
			}

			/// <summary>
			/// Cached delegate for onSurfaceCreated and its single EGLConfig argument.
			/// </summary>
			static Delegate GetOnSurfaceCreated_Ljavax_microedition_khronos_egl_EGLConfig_Handler ()
			{
				if (cb_onSurfaceCreated_Ljavax_microedition_khronos_egl_EGLConfig_ == null)
					cb_onSurfaceCreated_Ljavax_microedition_khronos_egl_EGLConfig_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSurfaceCreated_Ljavax_microedition_khronos_egl_EGLConfig_);
				return cb_onSurfaceCreated_Ljavax_microedition_khronos_egl_EGLConfig_;
			}

			/// <summary>
			/// The EGLConfig handle is mapped without transferring ownership, so the reference
			/// stays with the VM, which frees it when the call returns.
			/// </summary>
			static void n_OnSurfaceCreated_Ljavax_microedition_khronos_egl_EGLConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Javax.Microedition.Khronos.Egl.EGLConfig p0 = global::Java.Lang.Object.GetObject<global::Javax.Microedition.Khronos.Egl.EGLConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnSurfaceCreated (p0);
			}

			/// <summary>
			/// Sends the config handle, or zero for null, to Java's onSurfaceCreated through the
			/// lazily cached method ID.
			/// </summary>
			public unsafe void OnSurfaceCreated (global::Javax.Microedition.Khronos.Egl.EGLConfig p0)
			{
				if (id_onSurfaceCreated_Ljavax_microedition_khronos_egl_EGLConfig_ == IntPtr.Zero)
					id_onSurfaceCreated_Ljavax_microedition_khronos_egl_EGLConfig_ = JNIEnv.GetMethodID (class_ref, "onSurfaceCreated", "(Ljavax/microedition/khronos/egl/EGLConfig;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onSurfaceCreated_Ljavax_microedition_khronos_egl_EGLConfig_, __args);
			}

			/// <summary>
			/// Names the Java interface and the invoker type. Every member that needs the interface
			/// class or the managed peer type reads it from here.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/vr/sdk/base/GvrView$StereoRenderer", typeof (IStereoRendererInvoker));
		}
	}

}
