/*
 * Exposes the Java GvrView, a FrameLayout subclass, to managed code and lets managed subclasses
 * override its methods. Each property and method packs its arguments into a stack-allocated array
 * and calls through the shared _members table, keyed by the Java name and JNI signature. Those
 * calls go non-virtually to the Java implementation when the object is a managed subclass, so an
 * override that calls base does not loop back into itself. For the opposite path, each static
 * Get...Handler named in a Register attribute gives the runtime a cached delegate to an n_ method,
 * which maps raw JNI handles back to managed objects and calls the possibly overridden managed
 * member. Renderers from the nested interfaces reach Java through the two SetRenderer overloads.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.VR.Sdk.Base {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']"
	[global::Android.Runtime.Register ("com/google/vr/sdk/base/GvrView", DoNotGenerateAcw=true)]
	public partial class GvrView : global::Android.Widget.FrameLayout {
		/// <summary>
		/// One static delegate cache for each Java method a managed subclass can override, filled
		/// on first request by the matching Get...Handler. Because the fields are static, the
		/// delegates stay reachable for as long as JNI may call them.
		/// </summary>
		static Delegate cb_getAsyncReprojectionEnabled;
#pragma warning disable 0169
		static Delegate cb_getDistortionCorrectionEnabled;
#pragma warning restore 0169
		static Delegate cb_setDistortionCorrectionEnabled_Z;
#pragma warning disable 0169
		static Delegate cb_getGvrViewerParams;
#pragma warning restore 0169
		static Delegate cb_getHeadMountedDisplay;
		static Delegate cb_getInterpupillaryDistance;
		static Delegate cb_getNeckModelFactor;
		static Delegate cb_setNeckModelFactor_F;
		static Delegate cb_getScreenParams;
#pragma warning disable 0169
		static Delegate cb_getStereoModeEnabled;
#pragma warning restore 0169
		static Delegate cb_setStereoModeEnabled_Z;
		static Delegate cb_enableCardboardTriggerEmulation;
		static Delegate cb_getCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_;
		static Delegate cb_onBackPressed;
		static Delegate cb_onPause;
		static Delegate cb_onResume;
		static Delegate cb_queueEvent_Ljava_lang_Runnable_;
		static Delegate cb_recenterHeadTracker;
		static Delegate cb_resetHeadTracker;
		static Delegate cb_setAsyncReprojectionEnabled_Z;
		static Delegate cb_setDepthStencilFormat_I;
		static Delegate cb_setEGLConfigChooser_IIIIII;
		static Delegate cb_setEGLContextClientVersion_I;
		static Delegate cb_setEGLWindowSurfaceFactory_Landroid_opengl_GLSurfaceView_EGLWindowSurfaceFactory_;
		static Delegate cb_setMultisampling_I;
		static Delegate cb_setNeckModelEnabled_Z;
		static Delegate cb_setOnCardboardBackListener_Ljava_lang_Runnable_;
		static Delegate cb_setOnCardboardTriggerListener_Ljava_lang_Runnable_;
		static Delegate cb_setOnCloseButtonListener_Ljava_lang_Runnable_;
		static Delegate cb_setOnTransitionViewDoneListener_Ljava_lang_Runnable_;
		static Delegate cb_setRenderTargetScale_F;
		static Delegate cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_;
		static Delegate cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_;
		static Delegate cb_setTransitionViewEnabled_Z;
		static Delegate cb_shutdown;
		static Delegate cb_updateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_;
		static Delegate cb_updateScreenParams_Lcom_google_vr_sdk_base_ScreenParams_;
		/// <summary>
		/// Hides the inherited class_ref and returns the JNI class for
		/// com/google/vr/sdk/base/GvrView from _members, so code in this type gets the GvrView
		/// class rather than a base class's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this type's peer members, so base-class code resolves members against GvrView's
		/// own Java class and method table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Unlike the invokers, which use the object's concrete class, the threshold here is the
		/// GvrView class itself. Together with ThresholdType it marks where virtual dispatch stops,
		/// so a subclass's calls to base go to the Java GvrView implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a managed peer is needed for a Java GvrView that already exists. transfer
		/// tells the base whether this peer takes over the given reference or leaves it with the
		/// caller.
		/// </summary>
		protected GvrView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/constructor[@name='GvrView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe GvrView (global::Android.Content.Context p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object was already bound to this peer before the body
			// ran. The body then returns, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// The context is marshalled as its JNI handle, or zero for a null context, in a
			// one-slot stack array that lives only for this constructor call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// StartCreateInstance returns the new Java object as a local reference. Passing
			// GetType() means a managed subclass gets an object of its own Java class rather than
			// a plain GvrView.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
			// The handle is bound before FinishCreateInstance, so callbacks made while the Java
			// constructor runs map back to this managed object. TransferLocalRef gives the local
			// reference to the peer, which owns it from here on.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same signature and arguments that
			// StartCreateInstance was given. The two calls must use matching signature strings.
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/constructor[@name='GvrView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe GvrView (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the one-argument constructor when a Java object is already
			// bound.
			if (Handle != IntPtr.Zero)
				return;

			// The context and the attribute set go into a two-slot array in parameter order.
			// Either may be null, and Java then receives null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// Same start, bind and finish sequence as the Context-only constructor, using the
			// (Context, AttributeSet) signature. All three steps must use this same string.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
		}

		/// <summary>
		/// Connector named by the getter's Register attribute. The delegate it caches is bound to
		/// the native getAsyncReprojectionEnabled in a managed subclass's Java class.
		/// </summary>
		static Delegate GetGetAsyncReprojectionEnabledHandler ()
		{
			if (cb_getAsyncReprojectionEnabled == null)
				cb_getAsyncReprojectionEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetAsyncReprojectionEnabled);
			return cb_getAsyncReprojectionEnabled;
		}

		/// <summary>
		/// Java calls this only for a managed subclass. It maps native__this to the managed object
		/// and reads the virtual property, so a subclass override supplies the value Java receives.
		/// </summary>
		static bool n_GetAsyncReprojectionEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AsyncReprojectionEnabled;
		}

		/// <summary>
		/// Read-only here. Enabling goes through SetAsyncReprojectionEnabled, which returns a
		/// boolean from Java and so cannot be written as a property setter.
		/// </summary>
		public virtual unsafe bool AsyncReprojectionEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='getAsyncReprojectionEnabled' and count(parameter)=0]"
			[Register ("getAsyncReprojectionEnabled", "()Z", "GetGetAsyncReprojectionEnabledHandler")]
			get {
				// The member key is the Java name, a dot, then the JNI signature; ()Z means no
				// arguments and a boolean result. A mistyped key fails only when the lookup runs,
				// not at build time.
				const string __id = "getAsyncReprojectionEnabled.()Z";
			
				// For an object whose type is exactly GvrView this is a normal virtual Java call.
				// For a managed subclass it calls GvrView's Java method non-virtually. A null
				// argument pointer means the method takes no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Getter connector for distortion correction. The property has both a getter and a setter,
		/// so each side has its own delegate and n_ entry point.
		/// </summary>
		static Delegate GetGetDistortionCorrectionEnabledHandler ()
		{
			if (cb_getDistortionCorrectionEnabled == null)
				cb_getDistortionCorrectionEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetDistortionCorrectionEnabled);
			return cb_getDistortionCorrectionEnabled;
		}

		/// <summary>
		/// Returns the managed, possibly overridden, DistortionCorrectionEnabled value to the Java
		/// caller.
		/// </summary>
		static bool n_GetDistortionCorrectionEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DistortionCorrectionEnabled;
		}

		/// <summary>
		/// Delegate for the setter side, with a bool parameter after the environment and target
		/// handles.
		/// </summary>
		static Delegate GetSetDistortionCorrectionEnabled_ZHandler ()
		{
			if (cb_setDistortionCorrectionEnabled_Z == null)
				cb_setDistortionCorrectionEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDistortionCorrectionEnabled_Z);
			return cb_setDistortionCorrectionEnabled_Z;
		}

		/// <summary>
		/// Java's setDistortionCorrectionEnabled on a managed subclass lands here and is routed
		/// through the managed property setter, so an override sees the new value.
		/// </summary>
		static void n_SetDistortionCorrectionEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DistortionCorrectionEnabled = p0;
		}

		/// <summary>
		/// Both accessors call the Java getter and setter by key. Neither caches the value, so
		/// every read asks Java.
		/// </summary>
		public virtual unsafe bool DistortionCorrectionEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='getDistortionCorrectionEnabled' and count(parameter)=0]"
			[Register ("getDistortionCorrectionEnabled", "()Z", "GetGetDistortionCorrectionEnabledHandler")]
			get {
				const string __id = "getDistortionCorrectionEnabled.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setDistortionCorrectionEnabled", "(Z)V", "GetSetDistortionCorrectionEnabled_ZHandler")]
			set {
				// Key (Z)V means one boolean argument and no result. The value is stored in a
				// single JniArgumentValue slot on the stack.
				const string __id = "setDistortionCorrectionEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Connector for getGvrViewerParams, used when a managed subclass overrides
		/// GvrViewerParams.
		/// </summary>
		static Delegate GetGetGvrViewerParamsHandler ()
		{
			if (cb_getGvrViewerParams == null)
				cb_getGvrViewerParams = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGvrViewerParams);
			return cb_getGvrViewerParams;
		}

		/// <summary>
		/// Native entry used when Java calls getGvrViewerParams on a managed subclass.
		/// </summary>
		static IntPtr n_GetGvrViewerParams (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the returned object, which Java
			// owns after the call. A null result becomes a zero handle, which is Java null.
			return JNIEnv.ToLocalJniHandle (__this.GvrViewerParams);
		}

		/// <summary>
		/// Each read returns the object Java hands back at that moment; nothing is cached on the
		/// managed side.
		/// </summary>
		public virtual unsafe global::Com.Google.VR.Sdk.Base.GvrViewerParams GvrViewerParams {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='getGvrViewerParams' and count(parameter)=0]"
			[Register ("getGvrViewerParams", "()Lcom/google/vr/sdk/base/GvrViewerParams;", "GetGetGvrViewerParamsHandler")]
			get {
				const string __id = "getGvrViewerParams.()Lcom/google/vr/sdk/base/GvrViewerParams;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The local reference from the call is passed to GetObject with TransferLocalRef.
				// GetObject reuses an existing peer or creates a new wrapper and takes charge of
				// that reference. A Java null comes back as null.
				return global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrViewerParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for the HeadMountedDisplay getter, created once on first request.
		/// </summary>
		static Delegate GetGetHeadMountedDisplayHandler ()
		{
			if (cb_getHeadMountedDisplay == null)
				cb_getHeadMountedDisplay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHeadMountedDisplay);
			return cb_getHeadMountedDisplay;
		}

		/// <summary>
		/// Maps native__this, reads the managed HeadMountedDisplay and returns it to Java as a new
		/// local reference, or zero for null.
		/// </summary>
		static IntPtr n_GetHeadMountedDisplay (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.HeadMountedDisplay);
		}

		/// <summary>
		/// Read-only; every read calls Java's getHeadMountedDisplay.
		/// </summary>
		public virtual unsafe global::Com.Google.VR.Sdk.Base.HeadMountedDisplay HeadMountedDisplay {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='getHeadMountedDisplay' and count(parameter)=0]"
			[Register ("getHeadMountedDisplay", "()Lcom/google/vr/sdk/base/HeadMountedDisplay;", "GetGetHeadMountedDisplayHandler")]
			get {
				const string __id = "getHeadMountedDisplay.()Lcom/google/vr/sdk/base/HeadMountedDisplay;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same hand-off as GvrViewerParams: the returned local reference is consumed here,
				// so the caller gets a managed object and has no raw reference to release.
				return global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.HeadMountedDisplay> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate whose Func returns float, matching the ()F signature of
		/// getInterpupillaryDistance.
		/// </summary>
		static Delegate GetGetInterpupillaryDistanceHandler ()
		{
			if (cb_getInterpupillaryDistance == null)
				cb_getInterpupillaryDistance = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetInterpupillaryDistance);
			return cb_getInterpupillaryDistance;
		}

		/// <summary>
		/// A float result goes back to Java by value, so no reference has to be created.
		/// </summary>
		static float n_GetInterpupillaryDistance (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.InterpupillaryDistance;
		}

		/// <summary>
		/// Read-only float, fetched from Java on every access.
		/// </summary>
		public virtual unsafe float InterpupillaryDistance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='getInterpupillaryDistance' and count(parameter)=0]"
			[Register ("getInterpupillaryDistance", "()F", "GetGetInterpupillaryDistanceHandler")]
			get {
				const string __id = "getInterpupillaryDistance.()F";
			
				// InvokeVirtualSingleMethod is the float variant; Single is the .NET name for a
				// 32-bit float, the F in ()F.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Getter delegate for NeckModelFactor. The setter has its own cache in
		/// cb_setNeckModelFactor_F.
		/// </summary>
		static Delegate GetGetNeckModelFactorHandler ()
		{
			if (cb_getNeckModelFactor == null)
				cb_getNeckModelFactor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetNeckModelFactor);
			return cb_getNeckModelFactor;
		}

		/// <summary>
		/// Returns the managed, possibly overridden, factor to Java as a plain float.
		/// </summary>
		static float n_GetNeckModelFactor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NeckModelFactor;
		}

		/// <summary>
		/// Setter delegate; the float parameter follows the environment and target handles.
		/// </summary>
		static Delegate GetSetNeckModelFactor_FHandler ()
		{
			if (cb_setNeckModelFactor_F == null)
				cb_setNeckModelFactor_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetNeckModelFactor_F);
			return cb_setNeckModelFactor_F;
		}

		/// <summary>
		/// Routes Java's setNeckModelFactor on a managed subclass through the managed setter, so an
		/// override of the property sees the value.
		/// </summary>
		static void n_SetNeckModelFactor_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NeckModelFactor = p0;
		}

		/// <summary>
		/// Get and set both go straight to Java with no managed backing field. The value is passed
		/// through exactly as given.
		/// </summary>
		public virtual unsafe float NeckModelFactor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='getNeckModelFactor' and count(parameter)=0]"
			[Register ("getNeckModelFactor", "()F", "GetGetNeckModelFactorHandler")]
			get {
				const string __id = "getNeckModelFactor.()F";
			
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
			[Register ("setNeckModelFactor", "(F)V", "GetSetNeckModelFactor_FHandler")]
			set {
				const string __id = "setNeckModelFactor.(F)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The float is stored unchanged in one argument slot for the (F)V call.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Connector for the ScreenParams getter on the override path.
		/// </summary>
		static Delegate GetGetScreenParamsHandler ()
		{
			if (cb_getScreenParams == null)
				cb_getScreenParams = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScreenParams);
			return cb_getScreenParams;
		}

		/// <summary>
		/// Returns the managed ScreenParams to Java as a new local reference, or zero for null.
		/// </summary>
		static IntPtr n_GetScreenParams (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ScreenParams);
		}

		/// <summary>
		/// Each access asks Java for the current ScreenParams. There is no setter; writes go
		/// through UpdateScreenParams.
		/// </summary>
		public virtual unsafe global::Com.Google.VR.Sdk.Base.ScreenParams ScreenParams {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='getScreenParams' and count(parameter)=0]"
			[Register ("getScreenParams", "()Lcom/google/vr/sdk/base/ScreenParams;", "GetGetScreenParamsHandler")]
			get {
				const string __id = "getScreenParams.()Lcom/google/vr/sdk/base/ScreenParams;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Adopts the returned local reference in the same way as the other object getters.
				return global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.ScreenParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Getter connector for StereoModeEnabled, created lazily like the rest.
		/// </summary>
		static Delegate GetGetStereoModeEnabledHandler ()
		{
			if (cb_getStereoModeEnabled == null)
				cb_getStereoModeEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetStereoModeEnabled);
			return cb_getStereoModeEnabled;
		}

		/// <summary>
		/// Maps native__this and returns the managed property value as a JNI boolean.
		/// </summary>
		static bool n_GetStereoModeEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StereoModeEnabled;
		}

		/// <summary>
		/// Setter connector, paired with the getter above.
		/// </summary>
		static Delegate GetSetStereoModeEnabled_ZHandler ()
		{
			if (cb_setStereoModeEnabled_Z == null)
				cb_setStereoModeEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetStereoModeEnabled_Z);
			return cb_setStereoModeEnabled_Z;
		}

		/// <summary>
		/// Java's setStereoModeEnabled on a managed subclass reaches the managed setter through
		/// here.
		/// </summary>
		static void n_SetStereoModeEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StereoModeEnabled = p0;
		}

		/// <summary>
		/// Getter and setter each call Java by key; there is no managed backing field.
		/// </summary>
		public virtual unsafe bool StereoModeEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='getStereoModeEnabled' and count(parameter)=0]"
			[Register ("getStereoModeEnabled", "()Z", "GetGetStereoModeEnabledHandler")]
			get {
				const string __id = "getStereoModeEnabled.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[Register ("setStereoModeEnabled", "(Z)V", "GetSetStereoModeEnabled_ZHandler")]
			set {
				const string __id = "setStereoModeEnabled.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The boolean goes into one slot for the (Z)V setter. Java returns void, so
				// nothing is read back.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Delegate for the method that takes no arguments, enableCardboardTriggerEmulation.
		/// </summary>
		static Delegate GetEnableCardboardTriggerEmulationHandler ()
		{
			if (cb_enableCardboardTriggerEmulation == null)
				cb_enableCardboardTriggerEmulation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EnableCardboardTriggerEmulation);
			return cb_enableCardboardTriggerEmulation;
		}

		/// <summary>
		/// Calls the managed method, which a subclass may override, on Java's behalf.
		/// </summary>
		static void n_EnableCardboardTriggerEmulation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableCardboardTriggerEmulation ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='enableCardboardTriggerEmulation' and count(parameter)=0]"
		[Register ("enableCardboardTriggerEmulation", "()V", "GetEnableCardboardTriggerEmulationHandler")]
		public virtual unsafe void EnableCardboardTriggerEmulation ()
		{
			const string __id = "enableCardboardTriggerEmulation.()V";
		
			// No arguments, so null is passed instead of an argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate for getCurrentEyeParams. Its Action has eight IntPtr slots: the environment,
		/// the target, one HeadTransform handle and five Eye handles.
		/// </summary>
		static Delegate GetGetCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Handler ()
		{
			if (cb_getCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_ == null)
				cb_getCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_);
			return cb_getCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_;
		}

		/// <summary>
		/// All six arguments are mapped in Java's order without taking ownership, then passed to
		/// the managed GetCurrentEyeParams. Any of them may arrive as null.
		/// </summary>
		static void n_GetCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.VR.Sdk.Base.HeadTransform p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.HeadTransform> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.VR.Sdk.Base.Eye p1 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Eye> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.VR.Sdk.Base.Eye p2 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Eye> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.VR.Sdk.Base.Eye p3 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Eye> (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.VR.Sdk.Base.Eye p4 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Eye> (native_p4, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.VR.Sdk.Base.Eye p5 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Eye> (native_p5, JniHandleOwnership.DoNotTransfer);
			__this.GetCurrentEyeParams (p0, p1, p2, p3, p4, p5);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='getCurrentEyeParams' and count(parameter)=6 and parameter[1][@type='com.google.vr.sdk.base.HeadTransform'] and parameter[2][@type='com.google.vr.sdk.base.Eye'] and parameter[3][@type='com.google.vr.sdk.base.Eye'] and parameter[4][@type='com.google.vr.sdk.base.Eye'] and parameter[5][@type='com.google.vr.sdk.base.Eye'] and parameter[6][@type='com.google.vr.sdk.base.Eye']]"
		[Register ("getCurrentEyeParams", "(Lcom/google/vr/sdk/base/HeadTransform;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;)V", "GetGetCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Handler")]
		public virtual unsafe void GetCurrentEyeParams (global::Com.Google.VR.Sdk.Base.HeadTransform p0, global::Com.Google.VR.Sdk.Base.Eye p1, global::Com.Google.VR.Sdk.Base.Eye p2, global::Com.Google.VR.Sdk.Base.Eye p3, global::Com.Google.VR.Sdk.Base.Eye p4, global::Com.Google.VR.Sdk.Base.Eye p5)
		{
			// The signature lists one HeadTransform followed by five Eye objects, with a void
			// result. Despite the get prefix nothing comes back through the return value. The
			// arguments refer to the same Java objects the wrappers hold, so anything Java writes
			// into them shows through these managed objects.
			const string __id = "getCurrentEyeParams.(Lcom/google/vr/sdk/base/HeadTransform;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;)V";
			// Six slots are filled in parameter order. A null argument goes to Java as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
			__args [5] = new JniArgumentValue ((p5 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector for onBackPressed, used when a subclass overrides it.
		/// </summary>
		static Delegate GetOnBackPressedHandler ()
		{
			if (cb_onBackPressed == null)
				cb_onBackPressed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnBackPressed);
			return cb_onBackPressed;
		}

		/// <summary>
		/// Routes Java's onBackPressed to the managed, possibly overridden, method.
		/// </summary>
		static void n_OnBackPressed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnBackPressed ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='onBackPressed' and count(parameter)=0]"
		[Register ("onBackPressed", "()V", "GetOnBackPressedHandler")]
		public virtual unsafe void OnBackPressed ()
		{
			const string __id = "onBackPressed.()V";
		
			// Call with no arguments. When a managed subclass calls base, it reaches the Java
			// GvrView implementation rather than the override.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetOnPauseHandler ()
		{
			if (cb_onPause == null)
				cb_onPause = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPause);
			return cb_onPause;
		}

		/// <summary>
		/// Java's onPause on a managed subclass lands here and runs the managed override.
		/// </summary>
		static void n_OnPause (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPause ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='onPause' and count(parameter)=0]"
		[Register ("onPause", "()V", "GetOnPauseHandler")]
		public virtual unsafe void OnPause ()
		{
			const string __id = "onPause.()V";
		
			// Example of the threshold rule: a subclass overrides OnPause and calls base.OnPause,
			// InvokeVirtualVoidMethod sees that the object's type is not GvrView, and it calls
			// GvrView's onPause non-virtually instead of dispatching back into the override.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetOnResumeHandler ()
		{
			if (cb_onResume == null)
				cb_onResume = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnResume);
			return cb_onResume;
		}

		/// <summary>
		/// Java's onResume on a managed subclass is routed to the managed override.
		/// </summary>
		static void n_OnResume (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnResume ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='onResume' and count(parameter)=0]"
		[Register ("onResume", "()V", "GetOnResumeHandler")]
		public virtual unsafe void OnResume ()
		{
			const string __id = "onResume.()V";
		
			// Forwards to Java's onResume with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate for queueEvent; its third slot carries the Runnable handle.
		/// </summary>
		static Delegate GetQueueEvent_Ljava_lang_Runnable_Handler ()
		{
			if (cb_queueEvent_Ljava_lang_Runnable_ == null)
				cb_queueEvent_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_QueueEvent_Ljava_lang_Runnable_);
			return cb_queueEvent_Ljava_lang_Runnable_;
		}

		static void n_QueueEvent_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Runnable is resolved as IRunnable. A Java Runnable with no managed peer gets a
			// wrapper, and a zero handle gives null.
			global::Java.Lang.IRunnable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.QueueEvent (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='queueEvent' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("queueEvent", "(Ljava/lang/Runnable;)V", "GetQueueEvent_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void QueueEvent (global::Java.Lang.IRunnable p0)
		{
			const string __id = "queueEvent.(Ljava/lang/Runnable;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Only the handle crosses JNI; a null Runnable reaches Java as null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetRecenterHeadTrackerHandler ()
		{
			if (cb_recenterHeadTracker == null)
				cb_recenterHeadTracker = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RecenterHeadTracker);
			return cb_recenterHeadTracker;
		}

		/// <summary>
		/// Routes Java's recenterHeadTracker to the managed, possibly overridden, method.
		/// </summary>
		static void n_RecenterHeadTracker (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RecenterHeadTracker ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='recenterHeadTracker' and count(parameter)=0]"
		[Register ("recenterHeadTracker", "()V", "GetRecenterHeadTrackerHandler")]
		public virtual unsafe void RecenterHeadTracker ()
		{
			const string __id = "recenterHeadTracker.()V";
		
			// Call with no arguments to Java's recenterHeadTracker.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='resetHeadTracker' and count(parameter)=0]"
		[Obsolete]
		static Delegate GetResetHeadTrackerHandler ()
		{
			// Obsolete here and on n_ResetHeadTracker, matching the public ResetHeadTracker. The
			// delegate is cached and used like the others.
			if (cb_resetHeadTracker == null)
				cb_resetHeadTracker = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetHeadTracker);
			return cb_resetHeadTracker;
		}

		[Obsolete]
		static void n_ResetHeadTracker (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetHeadTracker ();
		}

		[global::System.Obsolete ("deprecated")]
		[Register ("resetHeadTracker", "()V", "GetResetHeadTrackerHandler")]
		public virtual unsafe void ResetHeadTracker ()
		{
			const string __id = "resetHeadTracker.()V";
		
			// Still calls Java's resetHeadTracker; the Obsolete mark only gives callers a build
			// warning.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Uses a Func rather than an Action because setAsyncReprojectionEnabled has a boolean
		/// result, signature (Z)Z.
		/// </summary>
		static Delegate GetSetAsyncReprojectionEnabled_ZHandler ()
		{
			if (cb_setAsyncReprojectionEnabled_Z == null)
				cb_setAsyncReprojectionEnabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, bool>) n_SetAsyncReprojectionEnabled_Z);
			return cb_setAsyncReprojectionEnabled_Z;
		}

		/// <summary>
		/// Returns the managed method's boolean to Java, so a subclass override decides the value
		/// Java sees.
		/// </summary>
		static bool n_SetAsyncReprojectionEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetAsyncReprojectionEnabled (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='setAsyncReprojectionEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAsyncReprojectionEnabled", "(Z)Z", "GetSetAsyncReprojectionEnabled_ZHandler")]
		public virtual unsafe bool SetAsyncReprojectionEnabled (bool p0)
		{
			const string __id = "setAsyncReprojectionEnabled.(Z)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The boolean from Java is returned as is; this layer does not interpret it.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Delegate for setDepthStencilFormat and its single int argument.
		/// </summary>
		static Delegate GetSetDepthStencilFormat_IHandler ()
		{
			if (cb_setDepthStencilFormat_I == null)
				cb_setDepthStencilFormat_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDepthStencilFormat_I);
			return cb_setDepthStencilFormat_I;
		}

		/// <summary>
		/// Routes Java's call, int unchanged, to the managed method.
		/// </summary>
		static void n_SetDepthStencilFormat_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDepthStencilFormat (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='setDepthStencilFormat' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDepthStencilFormat", "(I)V", "GetSetDepthStencilFormat_IHandler")]
		public virtual unsafe void SetDepthStencilFormat (int p0)
		{
			const string __id = "setDepthStencilFormat.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int goes through unchanged; this layer does not check which values Java accepts.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate taking six ints after the environment and target handles, matching the
		/// (IIIIII)V signature of setEGLConfigChooser.
		/// </summary>
		static Delegate GetSetEGLConfigChooser_IIIIIIHandler ()
		{
			if (cb_setEGLConfigChooser_IIIIII == null)
				cb_setEGLConfigChooser_IIIIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int, int, int>) n_SetEGLConfigChooser_IIIIII);
			return cb_setEGLConfigChooser_IIIIII;
		}

		/// <summary>
		/// The six ints are forwarded in the same order to the managed SetEGLConfigChooser.
		/// </summary>
		static void n_SetEGLConfigChooser_IIIIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, int p4, int p5)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEGLConfigChooser (p0, p1, p2, p3, p4, p5);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='setEGLConfigChooser' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register ("setEGLConfigChooser", "(IIIIII)V", "GetSetEGLConfigChooser_IIIIIIHandler")]
		public virtual unsafe void SetEGLConfigChooser (int p0, int p1, int p2, int p3, int p4, int p5)
		{
			const string __id = "setEGLConfigChooser.(IIIIII)V";
			// Slots are filled p0 through p5 in order. Because all six are ints, swapping two
			// would pass values to the wrong Java parameters with no error raised.
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			__args [4] = new JniArgumentValue (p4);
			__args [5] = new JniArgumentValue (p5);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetSetEGLContextClientVersion_IHandler ()
		{
			if (cb_setEGLContextClientVersion_I == null)
				cb_setEGLContextClientVersion_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetEGLContextClientVersion_I);
			return cb_setEGLContextClientVersion_I;
		}

		/// <summary>
		/// Routes Java's setEGLContextClientVersion int to the managed method.
		/// </summary>
		static void n_SetEGLContextClientVersion_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetEGLContextClientVersion (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='setEGLContextClientVersion' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setEGLContextClientVersion", "(I)V", "GetSetEGLContextClientVersion_IHandler")]
		public virtual unsafe void SetEGLContextClientVersion (int p0)
		{
			const string __id = "setEGLContextClientVersion.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int is passed as given for the (I)V call.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate for setEGLWindowSurfaceFactory; the factory crosses JNI as one handle.
		/// </summary>
		static Delegate GetSetEGLWindowSurfaceFactory_Landroid_opengl_GLSurfaceView_EGLWindowSurfaceFactory_Handler ()
		{
			if (cb_setEGLWindowSurfaceFactory_Landroid_opengl_GLSurfaceView_EGLWindowSurfaceFactory_ == null)
				cb_setEGLWindowSurfaceFactory_Landroid_opengl_GLSurfaceView_EGLWindowSurfaceFactory_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEGLWindowSurfaceFactory_Landroid_opengl_GLSurfaceView_EGLWindowSurfaceFactory_);
			return cb_setEGLWindowSurfaceFactory_Landroid_opengl_GLSurfaceView_EGLWindowSurfaceFactory_;
		}

		static void n_SetEGLWindowSurfaceFactory_Landroid_opengl_GLSurfaceView_EGLWindowSurfaceFactory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves the handle as GLSurfaceView.IEGLWindowSurfaceFactory. A Java-only factory
			// with no managed peer gets a wrapper.
			global::Android.Opengl.GLSurfaceView.IEGLWindowSurfaceFactory p0 = global::Java.Lang.Object.GetObject<global::Android.Opengl.GLSurfaceView.IEGLWindowSurfaceFactory> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetEGLWindowSurfaceFactory (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='setEGLWindowSurfaceFactory' and count(parameter)=1 and parameter[1][@type='android.opengl.GLSurfaceView.EGLWindowSurfaceFactory']]"
		[Register ("setEGLWindowSurfaceFactory", "(Landroid/opengl/GLSurfaceView$EGLWindowSurfaceFactory;)V", "GetSetEGLWindowSurfaceFactory_Landroid_opengl_GLSurfaceView_EGLWindowSurfaceFactory_Handler")]
		public virtual unsafe void SetEGLWindowSurfaceFactory (global::Android.Opengl.GLSurfaceView.IEGLWindowSurfaceFactory p0)
		{
			const string __id = "setEGLWindowSurfaceFactory.(Landroid/opengl/GLSurfaceView$EGLWindowSurfaceFactory;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Sends the factory's handle, or zero for null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetSetMultisampling_IHandler ()
		{
			if (cb_setMultisampling_I == null)
				cb_setMultisampling_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMultisampling_I);
			return cb_setMultisampling_I;
		}

		/// <summary>
		/// Forwards the int unchanged to the managed SetMultisampling.
		/// </summary>
		static void n_SetMultisampling_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMultisampling (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='setMultisampling' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMultisampling", "(I)V", "GetSetMultisampling_IHandler")]
		public virtual unsafe void SetMultisampling (int p0)
		{
			const string __id = "setMultisampling.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int is passed to Java's setMultisampling as given.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetSetNeckModelEnabled_ZHandler ()
		{
			if (cb_setNeckModelEnabled_Z == null)
				cb_setNeckModelEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetNeckModelEnabled_Z);
			return cb_setNeckModelEnabled_Z;
		}

		/// <summary>
		/// Forwards the boolean to the managed SetNeckModelEnabled.
		/// </summary>
		static void n_SetNeckModelEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetNeckModelEnabled (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='setNeckModelEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setNeckModelEnabled", "(Z)V", "GetSetNeckModelEnabled_ZHandler")]
		public virtual unsafe void SetNeckModelEnabled (bool p0)
		{
			const string __id = "setNeckModelEnabled.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// One boolean slot for the (Z)V call. With no getter bound beside it, this setter
			// stays a method rather than a property.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// All four Runnable listener setters share one shape: a delegate taking the listener
		/// handle, an n_ method resolving it as IRunnable, and a call passing its handle to Java.
		/// </summary>
		static Delegate GetSetOnCardboardBackListener_Ljava_lang_Runnable_Handler ()
		{
			if (cb_setOnCardboardBackListener_Ljava_lang_Runnable_ == null)
				cb_setOnCardboardBackListener_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnCardboardBackListener_Ljava_lang_Runnable_);
			return cb_setOnCardboardBackListener_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Resolves the listener and calls the managed SetOnCardboardBackListener.
		/// </summary>
		static void n_SetOnCardboardBackListener_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.IRunnable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnCardboardBackListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='setOnCardboardBackListener' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("setOnCardboardBackListener", "(Ljava/lang/Runnable;)V", "GetSetOnCardboardBackListener_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void SetOnCardboardBackListener (global::Java.Lang.IRunnable p0)
		{
			const string __id = "setOnCardboardBackListener.(Ljava/lang/Runnable;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener is sent as a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetSetOnCardboardTriggerListener_Ljava_lang_Runnable_Handler ()
		{
			if (cb_setOnCardboardTriggerListener_Ljava_lang_Runnable_ == null)
				cb_setOnCardboardTriggerListener_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnCardboardTriggerListener_Ljava_lang_Runnable_);
			return cb_setOnCardboardTriggerListener_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Same routing for the trigger listener.
		/// </summary>
		static void n_SetOnCardboardTriggerListener_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.IRunnable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnCardboardTriggerListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='setOnCardboardTriggerListener' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("setOnCardboardTriggerListener", "(Ljava/lang/Runnable;)V", "GetSetOnCardboardTriggerListener_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void SetOnCardboardTriggerListener (global::Java.Lang.IRunnable p0)
		{
			const string __id = "setOnCardboardTriggerListener.(Ljava/lang/Runnable;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes the trigger listener's handle, or zero for null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetSetOnCloseButtonListener_Ljava_lang_Runnable_Handler ()
		{
			if (cb_setOnCloseButtonListener_Ljava_lang_Runnable_ == null)
				cb_setOnCloseButtonListener_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnCloseButtonListener_Ljava_lang_Runnable_);
			return cb_setOnCloseButtonListener_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Same routing for the close-button listener.
		/// </summary>
		static void n_SetOnCloseButtonListener_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.IRunnable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnCloseButtonListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='setOnCloseButtonListener' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("setOnCloseButtonListener", "(Ljava/lang/Runnable;)V", "GetSetOnCloseButtonListener_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void SetOnCloseButtonListener (global::Java.Lang.IRunnable p0)
		{
			const string __id = "setOnCloseButtonListener.(Ljava/lang/Runnable;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes the close-button listener's handle, or zero for null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetSetOnTransitionViewDoneListener_Ljava_lang_Runnable_Handler ()
		{
			if (cb_setOnTransitionViewDoneListener_Ljava_lang_Runnable_ == null)
				cb_setOnTransitionViewDoneListener_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnTransitionViewDoneListener_Ljava_lang_Runnable_);
			return cb_setOnTransitionViewDoneListener_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Same routing for the transition-view-done listener.
		/// </summary>
		static void n_SetOnTransitionViewDoneListener_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.IRunnable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnTransitionViewDoneListener (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='setOnTransitionViewDoneListener' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("setOnTransitionViewDoneListener", "(Ljava/lang/Runnable;)V", "GetSetOnTransitionViewDoneListener_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void SetOnTransitionViewDoneListener (global::Java.Lang.IRunnable p0)
		{
			const string __id = "setOnTransitionViewDoneListener.(Ljava/lang/Runnable;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes this listener's handle, or zero for null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate for setRenderTargetScale; the float follows the two handles.
		/// </summary>
		static Delegate GetSetRenderTargetScale_FHandler ()
		{
			if (cb_setRenderTargetScale_F == null)
				cb_setRenderTargetScale_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetRenderTargetScale_F);
			return cb_setRenderTargetScale_F;
		}

		/// <summary>
		/// Forwards the float unchanged to the managed SetRenderTargetScale.
		/// </summary>
		static void n_SetRenderTargetScale_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetRenderTargetScale (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='setRenderTargetScale' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setRenderTargetScale", "(F)V", "GetSetRenderTargetScale_FHandler")]
		public virtual unsafe void SetRenderTargetScale (float p0)
		{
			const string __id = "setRenderTargetScale.(F)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The float goes through unchanged for the (F)V call.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate for the setRenderer overload that takes GvrView$Renderer. The StereoRenderer
		/// overload has its own cache because the two Java methods differ by signature.
		/// </summary>
		static Delegate GetSetRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_Handler ()
		{
			if (cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_ == null)
				cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_);
			return cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_;
		}

		static void n_SetRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java renderer with no managed peer is wrapped by IRendererInvoker through
			// GetObject; a managed renderer comes back as itself.
			global::Com.Google.VR.Sdk.Base.GvrView.IRenderer p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView.IRenderer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetRenderer (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='setRenderer' and count(parameter)=1 and parameter[1][@type='com.google.vr.sdk.base.GvrView.Renderer']]"
		[Register ("setRenderer", "(Lcom/google/vr/sdk/base/GvrView$Renderer;)V", "GetSetRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_Handler")]
		public virtual unsafe void SetRenderer (global::Com.Google.VR.Sdk.Base.GvrView.IRenderer p0)
		{
			// The signature in this key selects the Renderer overload of Java's setRenderer. A
			// managed IRenderer is passed as the handle of its Java peer.
			const string __id = "setRenderer.(Lcom/google/vr/sdk/base/GvrView$Renderer;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetSetRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_Handler ()
		{
			if (cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_ == null)
				cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_);
			return cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_;
		}

		static void n_SetRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java-only stereo renderer is wrapped by IStereoRendererInvoker; a managed one
			// comes back as itself.
			global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetRenderer (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='setRenderer' and count(parameter)=1 and parameter[1][@type='com.google.vr.sdk.base.GvrView.StereoRenderer']]"
		[Register ("setRenderer", "(Lcom/google/vr/sdk/base/GvrView$StereoRenderer;)V", "GetSetRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_Handler")]
		public virtual unsafe void SetRenderer (global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer p0)
		{
			// This key selects the StereoRenderer overload of Java's setRenderer. A null renderer
			// is sent as Java null.
			const string __id = "setRenderer.(Lcom/google/vr/sdk/base/GvrView$StereoRenderer;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetSetTransitionViewEnabled_ZHandler ()
		{
			if (cb_setTransitionViewEnabled_Z == null)
				cb_setTransitionViewEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetTransitionViewEnabled_Z);
			return cb_setTransitionViewEnabled_Z;
		}

		/// <summary>
		/// Forwards the boolean to the managed SetTransitionViewEnabled.
		/// </summary>
		static void n_SetTransitionViewEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTransitionViewEnabled (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='setTransitionViewEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setTransitionViewEnabled", "(Z)V", "GetSetTransitionViewEnabled_ZHandler")]
		public virtual unsafe void SetTransitionViewEnabled (bool p0)
		{
			const string __id = "setTransitionViewEnabled.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// One boolean slot for the (Z)V call.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetShutdownHandler ()
		{
			if (cb_shutdown == null)
				cb_shutdown = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Shutdown);
			return cb_shutdown;
		}

		/// <summary>
		/// Routes Java's shutdown on a managed subclass to the managed override.
		/// </summary>
		static void n_Shutdown (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Shutdown ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='shutdown' and count(parameter)=0]"
		[Register ("shutdown", "()V", "GetShutdownHandler")]
		public virtual unsafe void Shutdown ()
		{
			const string __id = "shutdown.()V";
		
			// Call with no arguments to Java's shutdown.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate for updateGvrViewerParams, which takes one object argument.
		/// </summary>
		static Delegate GetUpdateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_Handler ()
		{
			if (cb_updateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_ == null)
				cb_updateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_);
			return cb_updateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_;
		}

		static void n_UpdateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Maps the params handle without taking ownership and calls the managed method.
			global::Com.Google.VR.Sdk.Base.GvrViewerParams p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrViewerParams> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateGvrViewerParams (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='updateGvrViewerParams' and count(parameter)=1 and parameter[1][@type='com.google.vr.sdk.base.GvrViewerParams']]"
		[Register ("updateGvrViewerParams", "(Lcom/google/vr/sdk/base/GvrViewerParams;)V", "GetUpdateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_Handler")]
		public virtual unsafe void UpdateGvrViewerParams (global::Com.Google.VR.Sdk.Base.GvrViewerParams p0)
		{
			const string __id = "updateGvrViewerParams.(Lcom/google/vr/sdk/base/GvrViewerParams;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Sends the params object's handle, or zero for null. The GvrViewerParams property
			// reads the current object back from Java.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate GetUpdateScreenParams_Lcom_google_vr_sdk_base_ScreenParams_Handler ()
		{
			if (cb_updateScreenParams_Lcom_google_vr_sdk_base_ScreenParams_ == null)
				cb_updateScreenParams_Lcom_google_vr_sdk_base_ScreenParams_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateScreenParams_Lcom_google_vr_sdk_base_ScreenParams_);
			return cb_updateScreenParams_Lcom_google_vr_sdk_base_ScreenParams_;
		}

		static void n_UpdateScreenParams_Lcom_google_vr_sdk_base_ScreenParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrView __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Maps the ScreenParams handle without taking ownership and calls the managed
			// UpdateScreenParams.
			global::Com.Google.VR.Sdk.Base.ScreenParams p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.ScreenParams> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateScreenParams (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrView']/method[@name='updateScreenParams' and count(parameter)=1 and parameter[1][@type='com.google.vr.sdk.base.ScreenParams']]"
		[Register ("updateScreenParams", "(Lcom/google/vr/sdk/base/ScreenParams;)V", "GetUpdateScreenParams_Lcom_google_vr_sdk_base_ScreenParams_Handler")]
		public virtual unsafe void UpdateScreenParams (global::Com.Google.VR.Sdk.Base.ScreenParams p0)
		{
			const string __id = "updateScreenParams.(Lcom/google/vr/sdk/base/ScreenParams;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Sends the ScreenParams handle, or zero for null.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Holds the Java class name and the managed type behind every lookup in this class. Method
		/// IDs are resolved per key on first use and cached, and class_ref, ThresholdClass and
		/// ThresholdType all read from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/vr/sdk/base/GvrView", typeof (GvrView));
	}
}
