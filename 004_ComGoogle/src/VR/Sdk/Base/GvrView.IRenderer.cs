/*
 * Bridges the Java GvrView$Renderer callback interface and managed code in both directions.
 * IRenderer mirrors the Java interface. When a Java object that implements it reaches managed code
 * with no managed peer, IRendererInvoker wraps its handle and forwards each interface call to Java
 * through JNI, using method IDs it looks up lazily on the object's own class. For the opposite
 * direction, each static Get...Handler named in a Register connector gives the runtime one cached
 * delegate, and the matching n_ method turns the raw JNI handles into managed objects and calls
 * the managed implementation. The constructor depends on Validate running first, and Dispose
 * releases the class reference the constructor creates.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.VR.Sdk.Base {
	public partial class GvrView {
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/interface[@name='GvrView.Renderer']"
		[Register ("com/google/vr/sdk/base/GvrView$Renderer", "", "Com.Google.VR.Sdk.Base.GvrView/IRendererInvoker")]
		public partial interface IRenderer : IJavaObject, IDisposable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/interface[@name='GvrView.Renderer']/method[@name='onDrawFrame' and count(parameter)=3 and parameter[1][@type='com.google.vr.sdk.base.HeadTransform'] and parameter[2][@type='com.google.vr.sdk.base.Eye'] and parameter[3][@type='com.google.vr.sdk.base.Eye']]"
			[Register ("onDrawFrame", "(Lcom/google/vr/sdk/base/HeadTransform;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;)V", "GetOnDrawFrame_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Handler:Com.Google.VR.Sdk.Base.GvrView/IRendererInvoker, Lip.Player.Android.GvrBinding")]
			void OnDrawFrame (global::Com.Google.VR.Sdk.Base.HeadTransform p0, global::Com.Google.VR.Sdk.Base.Eye p1, global::Com.Google.VR.Sdk.Base.Eye p2);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/interface[@name='GvrView.Renderer']/method[@name='onFinishFrame' and count(parameter)=1 and parameter[1][@type='com.google.vr.sdk.base.Viewport']]"
			[Register ("onFinishFrame", "(Lcom/google/vr/sdk/base/Viewport;)V", "GetOnFinishFrame_Lcom_google_vr_sdk_base_Viewport_Handler:Com.Google.VR.Sdk.Base.GvrView/IRendererInvoker, Lip.Player.Android.GvrBinding")]
			void OnFinishFrame (global::Com.Google.VR.Sdk.Base.Viewport p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/interface[@name='GvrView.Renderer']/method[@name='onRendererShutdown' and count(parameter)=0]"
			[Register ("onRendererShutdown", "()V", "GetOnRendererShutdownHandler:Com.Google.VR.Sdk.Base.GvrView/IRendererInvoker, Lip.Player.Android.GvrBinding")]
			void OnRendererShutdown ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/interface[@name='GvrView.Renderer']/method[@name='onSurfaceChanged' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
			[Register ("onSurfaceChanged", "(II)V", "GetOnSurfaceChanged_IIHandler:Com.Google.VR.Sdk.Base.GvrView/IRendererInvoker, Lip.Player.Android.GvrBinding")]
			void OnSurfaceChanged (int p0, int p1);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/interface[@name='GvrView.Renderer']/method[@name='onSurfaceCreated' and count(parameter)=1 and parameter[1][@type='javax.microedition.khronos.egl.EGLConfig']]"
			[Register ("onSurfaceCreated", "(Ljavax/microedition/khronos/egl/EGLConfig;)V", "GetOnSurfaceCreated_Ljavax_microedition_khronos_egl_EGLConfig_Handler:Com.Google.VR.Sdk.Base.GvrView/IRendererInvoker, Lip.Player.Android.GvrBinding")]
			void OnSurfaceCreated (global::Javax.Microedition.Khronos.Egl.EGLConfig p0);
		}

		/// <summary>
		/// DoNotGenerateAcw stops a Java wrapper class from being emitted for this type, since it
		/// only wraps Java objects that already exist and Java never needs to create one.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/vr/sdk/base/GvrView$Renderer", DoNotGenerateAcw=true)]
		internal class IRendererInvoker : global::Java.Lang.Object, global::Com.Google.VR.Sdk.Base.GvrView.IRenderer {

			/// <summary>
			/// Global reference to the runtime class of the wrapped object, which can be any class
			/// that implements the interface. Method IDs are resolved on it. It is set in the
			/// constructor and deleted and zeroed in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Maps a handle to a managed IRenderer, reusing the existing managed peer when there
			/// is one. transfer says whether the caller's reference is consumed or stays with the
			/// caller.
			/// </summary>
			public static global::Com.Google.VR.Sdk.Base.GvrView.IRenderer GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView.IRenderer> (handle, transfer);
			}

			/// <summary>
			/// Runs as the base constructor argument, so a handle whose object is not a
			/// GvrView$Renderer throws InvalidCastException before the peer is bound. The message
			/// names the object's real Java class; a handle to a java.lang.String, for example,
			/// reports java.lang.String.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.vr.sdk.base.GvrView.Renderer"));
				return handle;
			}

			/// <summary>
			/// The class reference is deleted before base disposal releases the object handle.
			/// Zeroing it afterwards means a second Dispose finds IntPtr.Zero and skips the delete,
			/// so the same global reference is never deleted twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Handle is already set when this body runs. GetObjectClass returns a local reference
			/// that is valid only in the current JNI frame, so it is promoted to a global one for
			/// the invoker's lifetime. The local reference is then deleted at once, which keeps the
			/// frame's limited local reference table from filling up.
			/// </summary>
			public IRendererInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Each callback has two caches. The static cb_ delegate is shared by every invoker and
			/// built once by its Get...Handler. The per-instance id_ method ID stays zero until the
			/// first call on that instance, because it is resolved on that object's own class_ref.
			/// The static fields keep each delegate reachable, so the garbage collector cannot
			/// reclaim one whose native entry point JNI still holds.
			/// </summary>
			static Delegate cb_onDrawFrame_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_;
			IntPtr id_onDrawFrame_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_;
			static Delegate cb_onFinishFrame_Lcom_google_vr_sdk_base_Viewport_;
			IntPtr id_onFinishFrame_Lcom_google_vr_sdk_base_Viewport_;
			static Delegate cb_onRendererShutdown;
			IntPtr id_onRendererShutdown;
			static Delegate cb_onSurfaceChanged_II;
			IntPtr id_onSurfaceChanged_II;
			static Delegate cb_onSurfaceCreated_Ljavax_microedition_khronos_egl_EGLConfig_;
			IntPtr id_onSurfaceCreated_Ljavax_microedition_khronos_egl_EGLConfig_;

			/// <summary>
			/// JNI class of the interface itself, read from _members. Validate tests incoming
			/// handles against it, while calls go through the concrete class in class_ref.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the concrete class of the wrapped object, the same class the method IDs are
			/// resolved on, rather than the interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Connector named in the Register attribute on IRenderer.OnDrawFrame, called when a
			/// managed implementation's native methods are registered with Java. The delegate is
			/// built on the first call and reused after that. CreateDelegate wraps the n_ target so
			/// that a managed exception is handled at the JNI boundary instead of unwinding through
			/// native frames.
			/// </summary>
			static Delegate GetOnDrawFrame_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Handler ()
			{
				if (cb_onDrawFrame_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_ == null)
					cb_onDrawFrame_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_OnDrawFrame_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_);
				return cb_onDrawFrame_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_;
			}

			/// <summary>
			/// Java's call into a managed renderer lands here. native__this and the three arguments
			/// are resolved with DoNotTransfer because those references belong to the JNI call and
			/// the VM frees them on return. A zero handle resolves to null, so a null Eye from Java
			/// reaches OnDrawFrame as null.
			/// </summary>
			static void n_OnDrawFrame_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				global::Com.Google.VR.Sdk.Base.GvrView.IRenderer __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView.IRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.VR.Sdk.Base.HeadTransform p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.HeadTransform> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.VR.Sdk.Base.Eye p1 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Eye> (native_p1, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.VR.Sdk.Base.Eye p2 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Eye> (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.OnDrawFrame (p0, p1, p2);
			}

			/// <summary>
			/// Forwards a managed call to the Java object's onDrawFrame. The first call looks up
			/// the method ID on class_ref with the exact JNI signature and caches it. Each argument
			/// goes into a stack-allocated JValue slot that lives only for this call, and a null
			/// argument becomes a zero handle, which Java sees as null.
			/// </summary>
			public unsafe void OnDrawFrame (global::Com.Google.VR.Sdk.Base.HeadTransform p0, global::Com.Google.VR.Sdk.Base.Eye p1, global::Com.Google.VR.Sdk.Base.Eye p2)
			{
				if (id_onDrawFrame_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_ == IntPtr.Zero)
					id_onDrawFrame_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_ = JNIEnv.GetMethodID (class_ref, "onDrawFrame", "(Lcom/google/vr/sdk/base/HeadTransform;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// CallVoidMethod dispatches virtually on Handle, so the onDrawFrame of whichever
				// class implements the interface is the one that runs.
				JNIEnv.CallVoidMethod (Handle, id_onDrawFrame_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_, __args);
			}

			/// <summary>
			/// Same lazy delegate cache for onFinishFrame. Its Action shape is environment, target,
			/// then one object handle.
			/// </summary>
			static Delegate GetOnFinishFrame_Lcom_google_vr_sdk_base_Viewport_Handler ()
			{
				if (cb_onFinishFrame_Lcom_google_vr_sdk_base_Viewport_ == null)
					cb_onFinishFrame_Lcom_google_vr_sdk_base_Viewport_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnFinishFrame_Lcom_google_vr_sdk_base_Viewport_);
				return cb_onFinishFrame_Lcom_google_vr_sdk_base_Viewport_;
			}

			/// <summary>
			/// Resolves the Java renderer and the Viewport from borrowed handles, then passes them
			/// to the managed OnFinishFrame. A null Viewport arrives as null.
			/// </summary>
			static void n_OnFinishFrame_Lcom_google_vr_sdk_base_Viewport_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.VR.Sdk.Base.GvrView.IRenderer __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView.IRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Google.VR.Sdk.Base.Viewport p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Viewport> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnFinishFrame (p0);
			}

			/// <summary>
			/// One argument, so one JValue slot is enough. The method ID is cached per invoker, so
			/// a second invoker repeats the lookup once on its own class.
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
			/// Delegate for the callback that takes no arguments. Its Action carries only the JNI
			/// environment and the target handle.
			/// </summary>
			static Delegate GetOnRendererShutdownHandler ()
			{
				if (cb_onRendererShutdown == null)
					cb_onRendererShutdown = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRendererShutdown);
				return cb_onRendererShutdown;
			}

			/// <summary>
			/// Only native__this needs resolving before the managed OnRendererShutdown runs.
			/// </summary>
			static void n_OnRendererShutdown (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.VR.Sdk.Base.GvrView.IRenderer __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView.IRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnRendererShutdown ();
			}

			/// <summary>
			/// With no parameters there is nothing to marshal, so the CallVoidMethod overload
			/// without an argument array is used and no unsafe context is needed.
			/// </summary>
			public void OnRendererShutdown ()
			{
				if (id_onRendererShutdown == IntPtr.Zero)
					id_onRendererShutdown = JNIEnv.GetMethodID (class_ref, "onRendererShutdown", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_onRendererShutdown);
			}

			/// <summary>
			/// The Action's last two slots are int rather than IntPtr because Java ints cross JNI
			/// by value.
			/// </summary>
			static Delegate GetOnSurfaceChanged_IIHandler ()
			{
				if (cb_onSurfaceChanged_II == null)
					cb_onSurfaceChanged_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnSurfaceChanged_II);
				return cb_onSurfaceChanged_II;
			}

			/// <summary>
			/// p0 and p1 arrive as plain ints, so only the target has to be mapped to a managed
			/// object.
			/// </summary>
			static void n_OnSurfaceChanged_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
			{
				global::Com.Google.VR.Sdk.Base.GvrView.IRenderer __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView.IRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnSurfaceChanged (p0, p1);
			}

			/// <summary>
			/// Both ints are copied into JValue slots in signature order, p0 first. Primitives need
			/// no null check or handle conversion.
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
			/// Delegate cache for onSurfaceCreated, built on first request like the others.
			/// </summary>
			static Delegate GetOnSurfaceCreated_Ljavax_microedition_khronos_egl_EGLConfig_Handler ()
			{
				if (cb_onSurfaceCreated_Ljavax_microedition_khronos_egl_EGLConfig_ == null)
					cb_onSurfaceCreated_Ljavax_microedition_khronos_egl_EGLConfig_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSurfaceCreated_Ljavax_microedition_khronos_egl_EGLConfig_);
				return cb_onSurfaceCreated_Ljavax_microedition_khronos_egl_EGLConfig_;
			}

			/// <summary>
			/// The EGLConfig handle is mapped to a managed javax.microedition.khronos.egl.EGLConfig
			/// without taking over the reference, reusing an existing peer when there is one.
			/// </summary>
			static void n_OnSurfaceCreated_Ljavax_microedition_khronos_egl_EGLConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.VR.Sdk.Base.GvrView.IRenderer __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView.IRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Javax.Microedition.Khronos.Egl.EGLConfig p0 = global::Java.Lang.Object.GetObject<global::Javax.Microedition.Khronos.Egl.EGLConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnSurfaceCreated (p0);
			}

			/// <summary>
			/// Passes the config's handle, or a zero handle for null, to Java's onSurfaceCreated
			/// through the cached method ID.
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
			/// Binds the Java interface name to this invoker type. java_class_ref, JniPeerMembers
			/// and ThresholdType all read from it. As a static field it is initialized before its
			/// first access, so Validate can use it while the constructor is still starting.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/vr/sdk/base/GvrView$Renderer", typeof (IRendererInvoker));
		}
	}

}
