/*
 * Binds a Java VR-view class to .NET so C# code can drive it through JNI, and lets managed
 * subclasses override its members. On the outbound path, each property or method packs its
 * arguments into a stack-allocated JniArgumentValue array, sending null objects as zero handles.
 * It then passes a "name.signature" key to the shared static _members table, which resolves the
 * Java method, caches it and invokes it. On the inbound path, each Register attribute names a
 * static Get…Handler that builds a delegate over an n_ method on first use; that n_ method maps
 * raw JNI handles to managed peers and calls the overridable member. The nested RendererHelper
 * follows the same scheme for a GL renderer and is built around an instance of the enclosing
 * class.
 */
using System;
using Android.Runtime;
using Java.Interop;

#nullable restore
namespace Com.Google.VR.Sdk.Base
{
	/// <summary>
	/// <para>Internal native implementation for platform-specific native calls for a CardboardView. Java counterpart for this class. </para> See also <c><a href="https://developers.google.com/static/vr/reference/android/com/google/vr/sdk/base/classes/GvrView">GvrView</a></c>.
	/// </summary>
	/// <remarks><para>Native interface for platform-specific native calls for a CardboardView. Java counterpart for this class. </para></remarks>
	[global::Android.Runtime.Register ("com/google/vr/sdk/base/CardboardViewNativeImpl", DoNotGenerateAcw=true)]
	public class CardboardViewNativeImpl : global::Java.Lang.Object {

		/// <summary>
		/// One table per bound Java class, shared by every instance of this type. It holds the Java
		/// class reference given by the slash-separated JNI name and caches method IDs under the
		/// __id keys used below, so each Java method is looked up once and then reused on later
		/// calls.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/vr/sdk/base/CardboardViewNativeImpl", typeof (CardboardViewNativeImpl));

		/// <summary>
		/// Raw JNI handle of the bound Java class, read from _members. The new modifier hides the
		/// inherited member of the same name, so code in this type gets this class and not a base
		/// class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// The handle belongs to _members; callers must not delete it.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared table to the Java.Interop base machinery, which uses it for peer
		/// creation and for every instance call made through this object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, this reports which Java class and managed type the binding stands
		/// for. The base class can then tell an instance of this exact type from a managed subclass
		/// when it picks how to dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed side of the same pair: typeof(CardboardViewNativeImpl) as recorded when _members
		/// was built.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The runtime uses this
		/// form when a Java object of this class first reaches managed code. The transfer argument
		/// says whether this peer takes over the given reference (for example TransferLocalRef) or
		/// leaves it with the caller (DoNotTransfer).
		/// </summary>
		protected CardboardViewNativeImpl (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/constructor[@name='CardboardViewNativeImpl' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe CardboardViewNativeImpl (global::Android.Content.Context? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java constructor: one android.content.Context argument and a
			// void (V) result. It also serves as the key for the cached constructor lookup.
			const string __id = "(Landroid/content/Context;)V";

			// A non-zero handle means a Java object is already bound to this instance, for example
			// when Java created the object and the runtime is now building its managed peer.
			// Creating a second Java object here would leave one managed object tied to two Java
			// objects, so construction stops.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// One slot for the one argument. stackalloc keeps it on this call's stack, which is
			// enough because the JNI calls below finish before the constructor returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null context goes to Java as a zero handle, which Java reads as null. Otherwise
			// the context's existing handle is passed as is, without creating a new reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Creates the Java object for the runtime type of this. A managed subclass therefore
			// gets an instance of its own Java class, not of the bound class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// Adopts the returned local reference as this peer's handle. This must happen before
			// FinishCreateInstance, so that a call back into managed code during the Java
			// constructor can already map the Java object to this instance.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes construction with the same key and arguments, so the Java constructor that
			// takes the Context is the one that runs.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Cached callback delegates, one for each overridable Java method. Each is filled the
		/// first time its Get…Handler is asked and reused after that. They stay null unless a
		/// managed subclass is registered with Java. Keeping them in static fields holds the
		/// delegates alive for as long as native code may call them.
		/// </summary>
		static Delegate cb_getAsyncReprojectionEnabled;
		static Delegate cb_getDistortionCorrectionEnabled;
		static Delegate cb_setDistortionCorrectionEnabled_Z;
		static Delegate cb_getGvrViewerParams;
		static Delegate cb_getHeadMountedDisplay;
		static Delegate cb_getInterpupillaryDistance;
		static Delegate cb_getNeckModelFactor;
		static Delegate cb_setNeckModelFactor_F;
		static Delegate cb_getRootView;
		static Delegate cb_getScreenParams;
		static Delegate cb_getStereoModeEnabled;
		static Delegate cb_setStereoModeEnabled_Z;
		static Delegate cb_enableCardboardTriggerEmulation;
		/// <summary>
		/// The long name spells out the six parameter types of getCurrentEyeParams. That keeps it
		/// distinct from any other overload and from the nested class's field with the same name.
		/// </summary>
		static Delegate cb_getCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_;
		static Delegate cb_onBackPressed;
		static Delegate cb_onPause;
		static Delegate cb_onResume;
		static Delegate cb_onSurfaceViewDetachedFromWindow;
		static Delegate cb_onTouchEvent_Landroid_view_MotionEvent_;
		static Delegate cb_recenterHeadTracker;
		static Delegate cb_resetHeadTracker;
		static Delegate cb_setAsyncReprojectionEnabled_Z;
		static Delegate cb_setDepthStencilFormat_I;
		static Delegate cb_setDistortionCorrectionScale_F;
		static Delegate cb_setMultisampling_I;
		static Delegate cb_setNeckModelEnabled_Z;
		static Delegate cb_setOnCardboardBackListener_Ljava_lang_Runnable_;
		static Delegate cb_setOnCardboardTriggerListener_Ljava_lang_Runnable_;
		static Delegate cb_setOnCloseButtonListener_Ljava_lang_Runnable_;
		static Delegate cb_setOnTransitionViewDoneListener_Ljava_lang_Runnable_;
		/// <summary>
		/// The two setRenderer fields differ only in their parameter-type suffix; each serves one
		/// of the two Java overloads.
		/// </summary>
		static Delegate cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_;
		static Delegate cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_;
		static Delegate cb_setTransitionViewEnabled_Z;
		static Delegate cb_shutdown;
		static Delegate cb_updateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_;
		static Delegate cb_updateScreenParams_Lcom_google_vr_sdk_base_ScreenParams_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on AsyncReprojectionEnabled. When a managed subclass is
		/// registered, the runtime calls this to get the function that Java's native method should
		/// run. The cast to Func&lt;IntPtr, IntPtr, bool&gt; fixes the native shape: JNI
		/// environment, Java receiver, and a boolean result.
		/// </summary>
		static Delegate GetGetAsyncReprojectionEnabledHandler ()
		{
			// Built once. JNINativeWrapper.CreateDelegate wraps the n_ method so that a managed
			// exception thrown inside it is handed back to Java instead of crossing the native
			// boundary unhandled.
			if (cb_getAsyncReprojectionEnabled == null)
				cb_getAsyncReprojectionEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetAsyncReprojectionEnabled);
			return cb_getAsyncReprojectionEnabled;
		}

		/// <summary>
		/// Entry point from Java. It maps the receiver handle to its managed peer with
		/// DoNotTransfer, because the JNI call frame owns that reference, then reads the virtual
		/// property. A subclass override therefore supplies the value Java receives.
		/// </summary>
		static bool n_GetAsyncReprojectionEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AsyncReprojectionEnabled;
		}

#pragma warning restore 0169

		/// <summary>
		/// Read-only wrapper over the Java getter. There is no set accessor because the Java setter
		/// returns a boolean and is bound as the method SetAsyncReprojectionEnabled. An override of
		/// this getter is reached from Java through GetGetAsyncReprojectionEnabledHandler.
		/// </summary>
		public virtual unsafe bool AsyncReprojectionEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='getAsyncReprojectionEnabled' and count(parameter)=0]"
			[Register ("getAsyncReprojectionEnabled", "()Z", "GetGetAsyncReprojectionEnabledHandler")]
			get {
				// Key made of the Java method name and its JNI signature: () for no arguments, Z
				// for a boolean result.
				const string __id = "getAsyncReprojectionEnabled.()Z";

				// No arguments, so null stands in for the argument array. For an instance of this
				// exact type the call is virtual. For a managed subclass, _members makes a
				// non-virtual call to the Java implementation, so an override that reads
				// base.AsyncReprojectionEnabled does not loop back into itself.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler behind Java calls to getDistortionCorrectionEnabled on a managed subclass. It
		/// follows the same build-once pattern as the other handlers.
		/// </summary>
		static Delegate GetGetDistortionCorrectionEnabledHandler ()
		{
			if (cb_getDistortionCorrectionEnabled == null)
				cb_getDistortionCorrectionEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetDistortionCorrectionEnabled);
			return cb_getDistortionCorrectionEnabled;
		}

		/// <summary>
		/// Resolves the managed peer and returns the value of the possibly overridden getter to
		/// Java.
		/// </summary>
		static bool n_GetDistortionCorrectionEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DistortionCorrectionEnabled;
		}

		/// <summary>
		/// Setter handler. It uses Action rather than Func because the Java setter returns void,
		/// and the third delegate parameter carries the boolean Java passes.
		/// </summary>
		static Delegate GetSetDistortionCorrectionEnabled_ZHandler ()
		{
			if (cb_setDistortionCorrectionEnabled_Z == null)
				cb_setDistortionCorrectionEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDistortionCorrectionEnabled_Z);
			return cb_setDistortionCorrectionEnabled_Z;
		}

		/// <summary>
		/// Sends Java's boolean to the virtual set accessor, so a subclass override of the setter
		/// receives the call.
		/// </summary>
		static void n_SetDistortionCorrectionEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DistortionCorrectionEnabled = p0;
		}

#pragma warning restore 0169

		/// <summary>
		/// Read-write wrapper over a Java getter and setter pair. Each accessor is virtual on its
		/// own, so a subclass that overrides only one of them still reaches Java through the other.
		/// </summary>
		public virtual unsafe bool DistortionCorrectionEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='getDistortionCorrectionEnabled' and count(parameter)=0]"
			[Register ("getDistortionCorrectionEnabled", "()Z", "GetGetDistortionCorrectionEnabledHandler")]
			get {
				// ()Z: no arguments, boolean result.
				const string __id = "getDistortionCorrectionEnabled.()Z";

				// Plain JNI boolean call; the result is returned unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='setDistortionCorrectionEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setDistortionCorrectionEnabled", "(Z)V", "GetSetDistortionCorrectionEnabled_ZHandler")]
			set {
				// (Z)V: one boolean in, nothing returned.
				const string __id = "setDistortionCorrectionEnabled.(Z)V";

				// The new value is wrapped as a JNI boolean in the single stack slot, which exists
				// only for the length of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// A void call. If Java throws, the exception is raised here in managed code before
				// the setter returns.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for getGvrViewerParams. Its Func returns IntPtr because an object result crosses
		/// JNI as a handle, not as a managed reference.
		/// </summary>
		static Delegate GetGetGvrViewerParamsHandler ()
		{
			if (cb_getGvrViewerParams == null)
				cb_getGvrViewerParams = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGvrViewerParams);
			return cb_getGvrViewerParams;
		}

		/// <summary>
		/// Takes the object from the managed getter and turns it into a new local reference with
		/// JNIEnv.ToLocalJniHandle, which Java receives as the return value. A null result becomes
		/// a zero handle, which Java sees as null.
		/// </summary>
		static IntPtr n_GetGvrViewerParams (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GvrViewerParams);
		}

#pragma warning restore 0169

		/// <summary>
		/// Nullable because the Java getter may return null, which arrives as a zero handle and
		/// maps to a null managed value.
		/// </summary>
		public virtual unsafe global::Com.Google.VR.Sdk.Base.GvrViewerParams? GvrViewerParams {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='getGvrViewerParams' and count(parameter)=0]"
			[Register ("getGvrViewerParams", "()Lcom/google/vr/sdk/base/GvrViewerParams;", "GetGetGvrViewerParamsHandler")]
			get {
				// The signature's L…; form names the returned Java class: no arguments, a
				// GvrViewerParams result.
				const string __id = "getGvrViewerParams.()Lcom/google/vr/sdk/base/GvrViewerParams;";

				// The object result comes back as a JniObjectReference holding a local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject finds or creates the managed wrapper for the handle. With
				// TransferLocalRef it takes ownership of the local reference, so the caller does
				// not release it; a zero handle gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrViewerParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for Java calls to getHeadMountedDisplay on a managed subclass; like the other
		/// object getters, its delegate returns an IntPtr handle.
		/// </summary>
		static Delegate GetGetHeadMountedDisplayHandler ()
		{
			if (cb_getHeadMountedDisplay == null)
				cb_getHeadMountedDisplay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHeadMountedDisplay);
			return cb_getHeadMountedDisplay;
		}

		/// <summary>
		/// Converts the managed getter's result into a fresh local reference for Java, or a zero
		/// handle when the getter returns null.
		/// </summary>
		static IntPtr n_GetHeadMountedDisplay (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.HeadMountedDisplay);
		}

#pragma warning restore 0169

		/// <summary>
		/// Read-only, object-valued wrapper; it returns null whenever the Java getter does.
		/// </summary>
		public virtual unsafe global::Com.Google.VR.Sdk.Base.HeadMountedDisplay? HeadMountedDisplay {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='getHeadMountedDisplay' and count(parameter)=0]"
			[Register ("getHeadMountedDisplay", "()Lcom/google/vr/sdk/base/HeadMountedDisplay;", "GetGetHeadMountedDisplayHandler")]
			get {
				// No arguments; the L…; part names the HeadMountedDisplay result class.
				const string __id = "getHeadMountedDisplay.()Lcom/google/vr/sdk/base/HeadMountedDisplay;";

				// Virtual object call; its local-reference result is handed straight to GetObject.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Ownership of the local reference passes to the wrapper lookup. A second read may
				// hand back the same managed wrapper if one already exists for that Java object.
				return global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.HeadMountedDisplay> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for getInterpupillaryDistance. The float result travels as a JNI float, so no
		/// handle conversion is needed.
		/// </summary>
		static Delegate GetGetInterpupillaryDistanceHandler ()
		{
			if (cb_getInterpupillaryDistance == null)
				cb_getInterpupillaryDistance = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetInterpupillaryDistance);
			return cb_getInterpupillaryDistance;
		}

		/// <summary>
		/// Returns the possibly overridden managed value to Java unchanged.
		/// </summary>
		static float n_GetInterpupillaryDistance (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.InterpupillaryDistance;
		}

#pragma warning restore 0169

		/// <summary>
		/// Read-only float from the Java getter. The code puts no range or unit on it; whatever
		/// Java returns is passed through.
		/// </summary>
		public virtual unsafe float InterpupillaryDistance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='getInterpupillaryDistance' and count(parameter)=0]"
			[Register ("getInterpupillaryDistance", "()F", "GetGetInterpupillaryDistanceHandler")]
			get {
				// ()F: no arguments, float result.
				const string __id = "getInterpupillaryDistance.()F";

				// Single is the .NET name for a 32-bit float, matching Java's float.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for getNeckModelFactor on managed subclasses, built once on first request.
		/// </summary>
		static Delegate GetGetNeckModelFactorHandler ()
		{
			if (cb_getNeckModelFactor == null)
				cb_getNeckModelFactor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetNeckModelFactor);
			return cb_getNeckModelFactor;
		}

		/// <summary>
		/// Reads the virtual getter so that an override, not the Java implementation, answers
		/// Java's call.
		/// </summary>
		static float n_GetNeckModelFactor (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NeckModelFactor;
		}

		/// <summary>
		/// Handler for setNeckModelFactor. Action&lt;IntPtr, IntPtr, float&gt; matches a void Java
		/// method that takes one float.
		/// </summary>
		static Delegate GetSetNeckModelFactor_FHandler ()
		{
			if (cb_setNeckModelFactor_F == null)
				cb_setNeckModelFactor_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetNeckModelFactor_F);
			return cb_setNeckModelFactor_F;
		}

		/// <summary>
		/// Passes Java's float to the virtual set accessor unchanged.
		/// </summary>
		static void n_SetNeckModelFactor_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.NeckModelFactor = p0;
		}

#pragma warning restore 0169

		/// <summary>
		/// Read-write float backed by Java's getNeckModelFactor and setNeckModelFactor. This
		/// binding neither checks nor clamps the value; any float, including NaN or infinity, is
		/// passed through.
		/// </summary>
		public virtual unsafe float NeckModelFactor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='getNeckModelFactor' and count(parameter)=0]"
			[Register ("getNeckModelFactor", "()F", "GetGetNeckModelFactorHandler")]
			get {
				// ()F: the getter takes nothing and returns a float.
				const string __id = "getNeckModelFactor.()F";

				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='setNeckModelFactor' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setNeckModelFactor", "(F)V", "GetSetNeckModelFactor_FHandler")]
			set {
				// (F)V: the setter takes a float and returns nothing.
				const string __id = "setNeckModelFactor.(F)V";

				// One slot, filled with the float exactly as given.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Void call; any effect of the new factor is on the Java side.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for getRootView; the Java view it returns crosses as a JNI handle.
		/// </summary>
		static Delegate GetGetRootViewHandler ()
		{
			if (cb_getRootView == null)
				cb_getRootView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRootView);
			return cb_getRootView;
		}

		/// <summary>
		/// Returns a new local reference to the view chosen by the managed getter, or zero when
		/// that getter yields null.
		/// </summary>
		static IntPtr n_GetRootView (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.RootView);
		}

#pragma warning restore 0169

		/// <summary>
		/// Returns the Java object as an Android View wrapper. Its nullable type means callers must
		/// handle a null result.
		/// </summary>
		public virtual unsafe global::Android.Views.View? RootView {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='getRootView' and count(parameter)=0]"
			[Register ("getRootView", "()Landroid/view/View;", "GetGetRootViewHandler")]
			get {
				// The L…; part of the signature names android.view.View as the result class.
				const string __id = "getRootView.()Landroid/view/View;";

				// Virtual call returning a local reference to the view.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject maps the handle to an existing or new View wrapper and takes ownership
				// of the local reference.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for getScreenParams, following the same object-result pattern as the other
		/// getters.
		/// </summary>
		static Delegate GetGetScreenParamsHandler ()
		{
			if (cb_getScreenParams == null)
				cb_getScreenParams = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetScreenParams);
			return cb_getScreenParams;
		}

		/// <summary>
		/// Hands Java a new local reference for the overriding getter's result, or a zero handle
		/// when that result is null.
		/// </summary>
		static IntPtr n_GetScreenParams (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ScreenParams);
		}

#pragma warning restore 0169

		/// <summary>
		/// Read-only, nullable ScreenParams taken from Java on every read. Nothing is cached on the
		/// managed side, so two reads may return different objects.
		/// </summary>
		public virtual unsafe global::Com.Google.VR.Sdk.Base.ScreenParams? ScreenParams {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='getScreenParams' and count(parameter)=0]"
			[Register ("getScreenParams", "()Lcom/google/vr/sdk/base/ScreenParams;", "GetGetScreenParamsHandler")]
			get {
				// Signature: no arguments, a ScreenParams result.
				const string __id = "getScreenParams.()Lcom/google/vr/sdk/base/ScreenParams;";

				// Object call; the returned local reference is owned until GetObject takes it
				// over.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef passes the reference to the wrapper, so no per-read reference
				// is left behind.
				return global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.ScreenParams> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for getStereoModeEnabled, returning the boolean as is.
		/// </summary>
		static Delegate GetGetStereoModeEnabledHandler ()
		{
			if (cb_getStereoModeEnabled == null)
				cb_getStereoModeEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetStereoModeEnabled);
			return cb_getStereoModeEnabled;
		}

		/// <summary>
		/// Supplies the overriding getter's boolean to Java.
		/// </summary>
		static bool n_GetStereoModeEnabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.StereoModeEnabled;
		}

		/// <summary>
		/// Handler for setStereoModeEnabled; the boolean arrives as the third delegate parameter.
		/// </summary>
		static Delegate GetSetStereoModeEnabled_ZHandler ()
		{
			if (cb_setStereoModeEnabled_Z == null)
				cb_setStereoModeEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetStereoModeEnabled_Z);
			return cb_setStereoModeEnabled_Z;
		}

		/// <summary>
		/// Routes Java's call to the virtual set accessor so a subclass can react to the new mode.
		/// </summary>
		static void n_SetStereoModeEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StereoModeEnabled = p0;
		}

#pragma warning restore 0169

		/// <summary>
		/// Read-write boolean over Java's getStereoModeEnabled and setStereoModeEnabled. A value
		/// read back reflects Java's state, not a managed copy.
		/// </summary>
		public virtual unsafe bool StereoModeEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='getStereoModeEnabled' and count(parameter)=0]"
			[Register ("getStereoModeEnabled", "()Z", "GetGetStereoModeEnabledHandler")]
			get {
				// ()Z: no arguments, boolean result.
				const string __id = "getStereoModeEnabled.()Z";

				// Boolean call with no argument array.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='setStereoModeEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setStereoModeEnabled", "(Z)V", "GetSetStereoModeEnabled_ZHandler")]
			set {
				// (Z)V: one boolean in, no result.
				const string __id = "setStereoModeEnabled.(Z)V";

				// A single stack slot holds the boolean for the duration of the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Void call; Java decides what changing the mode does.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for enableCardboardTriggerEmulation. Action&lt;IntPtr, IntPtr&gt; has only the
		/// JNI environment and receiver, matching a method with no arguments and no result.
		/// </summary>
		static Delegate GetEnableCardboardTriggerEmulationHandler ()
		{
			if (cb_enableCardboardTriggerEmulation == null)
				cb_enableCardboardTriggerEmulation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EnableCardboardTriggerEmulation);
			return cb_enableCardboardTriggerEmulation;
		}

		/// <summary>
		/// Calls the virtual method so a subclass override runs when Java invokes it.
		/// </summary>
		static void n_EnableCardboardTriggerEmulation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnableCardboardTriggerEmulation ();
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='enableCardboardTriggerEmulation' and count(parameter)=0]"
		[Register ("enableCardboardTriggerEmulation", "()V", "GetEnableCardboardTriggerEmulationHandler")]
		public virtual unsafe void EnableCardboardTriggerEmulation ()
		{
			// ()V: no arguments, no result. Because it returns nothing, a caller learns of success
			// only by the absence of an exception.
			const string __id = "enableCardboardTriggerEmulation.()V";

			// Null argument array, as there is nothing to pass.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for getCurrentEyeParams. The delegate takes eight IntPtrs: the JNI environment,
		/// the receiver and six object handles in parameter order.
		/// </summary>
		static Delegate GetGetCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Handler ()
		{
			// Built once, like the others; the cached delegate is reused for every later call from
			// Java.
			if (cb_getCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_ == null)
				cb_getCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_);
			return cb_getCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_;
		}

		/// <summary>
		/// Maps each of the six handles to its managed wrapper before calling the override.
		/// </summary>
		static void n_GetCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer because Java still owns these argument references. The ! only affects
			// nullability checks; a null Java argument still arrives as null.
			global::Com.Google.VR.Sdk.Base.HeadTransform p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.HeadTransform> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Google.VR.Sdk.Base.Eye p1 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Eye> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Google.VR.Sdk.Base.Eye p2 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Eye> (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Google.VR.Sdk.Base.Eye p3 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Eye> (native_p3, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Google.VR.Sdk.Base.Eye p4 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Eye> (native_p4, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Google.VR.Sdk.Base.Eye p5 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Eye> (native_p5, JniHandleOwnership.DoNotTransfer)!;
			// The override gets the same wrapper objects that correspond to Java's arguments, so
			// changes it makes to them act on those Java objects.
			__this.GetCurrentEyeParams (p0, p1, p2, p3, p4, p5);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='getCurrentEyeParams' and count(parameter)=6 and parameter[1][@type='com.google.vr.sdk.base.HeadTransform'] and parameter[2][@type='com.google.vr.sdk.base.Eye'] and parameter[3][@type='com.google.vr.sdk.base.Eye'] and parameter[4][@type='com.google.vr.sdk.base.Eye'] and parameter[5][@type='com.google.vr.sdk.base.Eye'] and parameter[6][@type='com.google.vr.sdk.base.Eye']]"
		[Register ("getCurrentEyeParams", "(Lcom/google/vr/sdk/base/HeadTransform;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;)V", "GetGetCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Handler")]
		public virtual unsafe void GetCurrentEyeParams (global::Com.Google.VR.Sdk.Base.HeadTransform p0, global::Com.Google.VR.Sdk.Base.Eye p1, global::Com.Google.VR.Sdk.Base.Eye p2, global::Com.Google.VR.Sdk.Base.Eye p3, global::Com.Google.VR.Sdk.Base.Eye p4, global::Com.Google.VR.Sdk.Base.Eye p5)
		{
			// JNI signature: one HeadTransform followed by five Eye objects, with a void result.
			// The argument slots below must follow that exact order.
			const string __id = "getCurrentEyeParams.(Lcom/google/vr/sdk/base/HeadTransform;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;)V";
			// Six slots, one for each parameter; slot i carries parameter p(i).
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			// Each parameter uses the same rule: null becomes a zero handle (Java null); any other
			// value passes its existing handle without a new reference.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
			__args [5] = new JniArgumentValue ((p5 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
			// Void call. The method returns no value, so any outcome reaches the caller only
			// through the objects whose handles were passed.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for onBackPressed on a managed subclass: no arguments, no result.
		/// </summary>
		static Delegate GetOnBackPressedHandler ()
		{
			if (cb_onBackPressed == null)
				cb_onBackPressed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnBackPressed);
			return cb_onBackPressed;
		}

		/// <summary>
		/// Routes Java's back-press call to the virtual OnBackPressed.
		/// </summary>
		static void n_OnBackPressed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBackPressed ();
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='onBackPressed' and count(parameter)=0]"
		[Register ("onBackPressed", "()V", "GetOnBackPressedHandler")]
		public virtual unsafe void OnBackPressed ()
		{
			// ()V: nothing in, nothing out.
			const string __id = "onBackPressed.()V";

			// Virtual void call; what the back press does is decided by Java or by an override.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for onPause, built once and then reused.
		/// </summary>
		static Delegate GetOnPauseHandler ()
		{
			if (cb_onPause == null)
				cb_onPause = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPause);
			return cb_onPause;
		}

		/// <summary>
		/// Calls the managed OnPause, so a subclass can add its own work before or after calling
		/// the base method.
		/// </summary>
		static void n_OnPause (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPause ();
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='onPause' and count(parameter)=0]"
		[Register ("onPause", "()V", "GetOnPauseHandler")]
		public virtual unsafe void OnPause ()
		{
			// ()V: the lifecycle call takes no arguments.
			const string __id = "onPause.()V";

			// An override that calls base.OnPause reaches this line and, through the non-virtual
			// path for subclasses, the Java implementation.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for onResume, same shape as onPause.
		/// </summary>
		static Delegate GetOnResumeHandler ()
		{
			if (cb_onResume == null)
				cb_onResume = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnResume);
			return cb_onResume;
		}

		/// <summary>
		/// Forwards Java's resume call to the virtual OnResume.
		/// </summary>
		static void n_OnResume (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnResume ();
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='onResume' and count(parameter)=0]"
		[Register ("onResume", "()V", "GetOnResumeHandler")]
		public virtual unsafe void OnResume ()
		{
			// ()V: no arguments and no result.
			const string __id = "onResume.()V";

			// Void call with a null argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for onSurfaceViewDetachedFromWindow, with no arguments.
		/// </summary>
		static Delegate GetOnSurfaceViewDetachedFromWindowHandler ()
		{
			if (cb_onSurfaceViewDetachedFromWindow == null)
				cb_onSurfaceViewDetachedFromWindow = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSurfaceViewDetachedFromWindow);
			return cb_onSurfaceViewDetachedFromWindow;
		}

		/// <summary>
		/// Calls the overridable managed method when Java reports the detach.
		/// </summary>
		static void n_OnSurfaceViewDetachedFromWindow (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSurfaceViewDetachedFromWindow ();
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='onSurfaceViewDetachedFromWindow' and count(parameter)=0]"
		[Register ("onSurfaceViewDetachedFromWindow", "()V", "GetOnSurfaceViewDetachedFromWindowHandler")]
		public virtual unsafe void OnSurfaceViewDetachedFromWindow ()
		{
			// ()V: no arguments, no result.
			const string __id = "onSurfaceViewDetachedFromWindow.()V";

			// Plain void call into Java.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for onTouchEvent. The Func returns bool because the Java method reports a
		/// boolean, and the event arrives as a third handle.
		/// </summary>
		static Delegate GetOnTouchEvent_Landroid_view_MotionEvent_Handler ()
		{
			if (cb_onTouchEvent_Landroid_view_MotionEvent_ == null)
				cb_onTouchEvent_Landroid_view_MotionEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnTouchEvent_Landroid_view_MotionEvent_);
			return cb_onTouchEvent_Landroid_view_MotionEvent_;
		}

		/// <summary>
		/// Wraps the event handle without taking ownership, calls the override and returns its
		/// boolean to Java.
		/// </summary>
		static bool n_OnTouchEvent_Landroid_view_MotionEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.OnTouchEvent (p0);
			return __ret;
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='onTouchEvent' and count(parameter)=1 and parameter[1][@type='android.view.MotionEvent']]"
		[Register ("onTouchEvent", "(Landroid/view/MotionEvent;)Z", "GetOnTouchEvent_Landroid_view_MotionEvent_Handler")]
		public virtual unsafe bool OnTouchEvent (global::Android.Views.MotionEvent? p0)
		{
			// (Landroid/view/MotionEvent;)Z: one MotionEvent in, boolean out.
			const string __id = "onTouchEvent.(Landroid/view/MotionEvent;)Z";

			// One slot for the event.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null event goes to Java as a zero handle.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The boolean Java returns is passed back unchanged; this binding gives it no meaning
			// of its own.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for recenterHeadTracker: no arguments, no result.
		/// </summary>
		static Delegate GetRecenterHeadTrackerHandler ()
		{
			if (cb_recenterHeadTracker == null)
				cb_recenterHeadTracker = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RecenterHeadTracker);
			return cb_recenterHeadTracker;
		}

		/// <summary>
		/// Routes Java's call to the virtual RecenterHeadTracker.
		/// </summary>
		static void n_RecenterHeadTracker (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RecenterHeadTracker ();
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='recenterHeadTracker' and count(parameter)=0]"
		[Register ("recenterHeadTracker", "()V", "GetRecenterHeadTrackerHandler")]
		public virtual unsafe void RecenterHeadTracker ()
		{
			// ()V: no arguments, no result.
			const string __id = "recenterHeadTracker.()V";

			// Void call; the head-tracker state it affects lives on the Java side.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for resetHeadTracker, kept apart from recenterHeadTracker's handler.
		/// </summary>
		static Delegate GetResetHeadTrackerHandler ()
		{
			if (cb_resetHeadTracker == null)
				cb_resetHeadTracker = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetHeadTracker);
			return cb_resetHeadTracker;
		}

		/// <summary>
		/// Calls the overridable ResetHeadTracker.
		/// </summary>
		static void n_ResetHeadTracker (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ResetHeadTracker ();
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='resetHeadTracker' and count(parameter)=0]"
		[Register ("resetHeadTracker", "()V", "GetResetHeadTrackerHandler")]
		public virtual unsafe void ResetHeadTracker ()
		{
			// ()V: no arguments and no result.
			const string __id = "resetHeadTracker.()V";

			// Virtual void call with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for setAsyncReprojectionEnabled. Func&lt;IntPtr, IntPtr, bool, bool&gt; reflects
		/// a boolean argument and a boolean result.
		/// </summary>
		static Delegate GetSetAsyncReprojectionEnabled_ZHandler ()
		{
			if (cb_setAsyncReprojectionEnabled_Z == null)
				cb_setAsyncReprojectionEnabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, bool>) n_SetAsyncReprojectionEnabled_Z);
			return cb_setAsyncReprojectionEnabled_Z;
		}

		/// <summary>
		/// Passes Java's boolean to the override and returns the override's boolean to Java.
		/// </summary>
		static bool n_SetAsyncReprojectionEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.SetAsyncReprojectionEnabled (p0);
			return __ret;
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='setAsyncReprojectionEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAsyncReprojectionEnabled", "(Z)Z", "GetSetAsyncReprojectionEnabled_ZHandler")]
		public virtual unsafe bool SetAsyncReprojectionEnabled (bool p0)
		{
			// (Z)Z: a boolean in and a boolean out. This is why the operation is a method and not
			// the set accessor of AsyncReprojectionEnabled.
			const string __id = "setAsyncReprojectionEnabled.(Z)Z";

			// One slot for the requested setting.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Returns exactly what Java reports. The getter property can be read afterwards to see
			// the state that resulted.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for setDepthStencilFormat; the int arrives as the third delegate parameter.
		/// </summary>
		static Delegate GetSetDepthStencilFormat_IHandler ()
		{
			if (cb_setDepthStencilFormat_I == null)
				cb_setDepthStencilFormat_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDepthStencilFormat_I);
			return cb_setDepthStencilFormat_I;
		}

		/// <summary>
		/// Forwards Java's int unchanged to the virtual method.
		/// </summary>
		static void n_SetDepthStencilFormat_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetDepthStencilFormat (p0);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='setDepthStencilFormat' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setDepthStencilFormat", "(I)V", "GetSetDepthStencilFormat_IHandler")]
		public virtual unsafe void SetDepthStencilFormat (int p0)
		{
			// (I)V: one int in, no result.
			const string __id = "setDepthStencilFormat.(I)V";

			// The format code is passed through as a raw int; this binding does not check it
			// against any set of values.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Void call; any invalid code is for the Java side to handle.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for setDistortionCorrectionScale, taking one float.
		/// </summary>
		static Delegate GetSetDistortionCorrectionScale_FHandler ()
		{
			if (cb_setDistortionCorrectionScale_F == null)
				cb_setDistortionCorrectionScale_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetDistortionCorrectionScale_F);
			return cb_setDistortionCorrectionScale_F;
		}

		/// <summary>
		/// Passes Java's float to the overridable managed method.
		/// </summary>
		static void n_SetDistortionCorrectionScale_F (IntPtr jnienv, IntPtr native__this, float p0)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetDistortionCorrectionScale (p0);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='setDistortionCorrectionScale' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setDistortionCorrectionScale", "(F)V", "GetSetDistortionCorrectionScale_FHandler")]
		public virtual unsafe void SetDistortionCorrectionScale (float p0)
		{
			// (F)V: one float, no result.
			const string __id = "setDistortionCorrectionScale.(F)V";

			// The scale is wrapped as a JNI float without range checks here.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Void call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for setMultisampling, taking one int.
		/// </summary>
		static Delegate GetSetMultisampling_IHandler ()
		{
			if (cb_setMultisampling_I == null)
				cb_setMultisampling_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMultisampling_I);
			return cb_setMultisampling_I;
		}

		/// <summary>
		/// Calls the overridable SetMultisampling with Java's int.
		/// </summary>
		static void n_SetMultisampling_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetMultisampling (p0);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='setMultisampling' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setMultisampling", "(I)V", "GetSetMultisampling_IHandler")]
		public virtual unsafe void SetMultisampling (int p0)
		{
			// (I)V: one int in, no result.
			const string __id = "setMultisampling.(I)V";

			// The sample count is passed as given; zero or negative values are not filtered here.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Void call; Java applies the value.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for setNeckModelEnabled, which carries a boolean.
		/// </summary>
		static Delegate GetSetNeckModelEnabled_ZHandler ()
		{
			if (cb_setNeckModelEnabled_Z == null)
				cb_setNeckModelEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetNeckModelEnabled_Z);
			return cb_setNeckModelEnabled_Z;
		}

		/// <summary>
		/// Forwards the flag to the virtual method.
		/// </summary>
		static void n_SetNeckModelEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetNeckModelEnabled (p0);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='setNeckModelEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setNeckModelEnabled", "(Z)V", "GetSetNeckModelEnabled_ZHandler")]
		public virtual unsafe void SetNeckModelEnabled (bool p0)
		{
			// (Z)V: boolean in, nothing out. Unlike DistortionCorrectionEnabled, this flag has no
			// getter in this binding.
			const string __id = "setNeckModelEnabled.(Z)V";

			// The flag fills the single slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Void call into Java.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for setOnCardboardBackListener. The Runnable arrives as a raw handle in the
		/// third delegate parameter.
		/// </summary>
		static Delegate GetSetOnCardboardBackListener_Ljava_lang_Runnable_Handler ()
		{
			if (cb_setOnCardboardBackListener_Ljava_lang_Runnable_ == null)
				cb_setOnCardboardBackListener_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnCardboardBackListener_Ljava_lang_Runnable_);
			return cb_setOnCardboardBackListener_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Maps the Runnable handle to an IRunnable wrapper; a null handle gives null.
		/// </summary>
		static void n_SetOnCardboardBackListener_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetObject with an interface type returns a managed object that implements IRunnable
			// for the Java object.
			global::Java.Lang.IRunnable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetOnCardboardBackListener (p0);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='setOnCardboardBackListener' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("setOnCardboardBackListener", "(Ljava/lang/Runnable;)V", "GetSetOnCardboardBackListener_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void SetOnCardboardBackListener (global::Java.Lang.IRunnable? p0)
		{
			// (Ljava/lang/Runnable;)V: one Runnable, no result.
			const string __id = "setOnCardboardBackListener.(Ljava/lang/Runnable;)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener is sent as a zero handle, which Java receives as null. A non-null
			// IRunnable is cast to Java.Lang.Object to get its handle, so an implementation that
			// does not derive from Java.Lang.Object throws InvalidCastException here.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Java keeps its own reference to the listener; holding it on the managed side is not
			// needed for Java to call it.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for setOnCardboardTriggerListener, same shape as the back-listener handler.
		/// </summary>
		static Delegate GetSetOnCardboardTriggerListener_Ljava_lang_Runnable_Handler ()
		{
			if (cb_setOnCardboardTriggerListener_Ljava_lang_Runnable_ == null)
				cb_setOnCardboardTriggerListener_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnCardboardTriggerListener_Ljava_lang_Runnable_);
			return cb_setOnCardboardTriggerListener_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Converts the Runnable handle and passes it to the overridable setter.
		/// </summary>
		static void n_SetOnCardboardTriggerListener_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.IRunnable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetOnCardboardTriggerListener (p0);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='setOnCardboardTriggerListener' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("setOnCardboardTriggerListener", "(Ljava/lang/Runnable;)V", "GetSetOnCardboardTriggerListener_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void SetOnCardboardTriggerListener (global::Java.Lang.IRunnable? p0)
		{
			// Same signature shape as the back listener: one Runnable, void result.
			const string __id = "setOnCardboardTriggerListener.(Ljava/lang/Runnable;)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null becomes a zero handle. Non-null values must be Java.Lang.Object instances, or
			// the cast throws.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Void call registering the listener with Java.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for setOnCloseButtonListener.
		/// </summary>
		static Delegate GetSetOnCloseButtonListener_Ljava_lang_Runnable_Handler ()
		{
			if (cb_setOnCloseButtonListener_Ljava_lang_Runnable_ == null)
				cb_setOnCloseButtonListener_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnCloseButtonListener_Ljava_lang_Runnable_);
			return cb_setOnCloseButtonListener_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Wraps the handle without taking ownership and calls the override.
		/// </summary>
		static void n_SetOnCloseButtonListener_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.IRunnable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetOnCloseButtonListener (p0);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='setOnCloseButtonListener' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("setOnCloseButtonListener", "(Ljava/lang/Runnable;)V", "GetSetOnCloseButtonListener_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void SetOnCloseButtonListener (global::Java.Lang.IRunnable? p0)
		{
			// One Runnable argument and a void result.
			const string __id = "setOnCloseButtonListener.(Ljava/lang/Runnable;)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The same null and cast rules as the other listener setters apply.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Void call into Java.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for setOnTransitionViewDoneListener.
		/// </summary>
		static Delegate GetSetOnTransitionViewDoneListener_Ljava_lang_Runnable_Handler ()
		{
			if (cb_setOnTransitionViewDoneListener_Ljava_lang_Runnable_ == null)
				cb_setOnTransitionViewDoneListener_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnTransitionViewDoneListener_Ljava_lang_Runnable_);
			return cb_setOnTransitionViewDoneListener_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Passes the converted Runnable to the overridable setter.
		/// </summary>
		static void n_SetOnTransitionViewDoneListener_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.IRunnable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetOnTransitionViewDoneListener (p0);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='setOnTransitionViewDoneListener' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("setOnTransitionViewDoneListener", "(Ljava/lang/Runnable;)V", "GetSetOnTransitionViewDoneListener_Ljava_lang_Runnable_Handler")]
		public virtual unsafe void SetOnTransitionViewDoneListener (global::Java.Lang.IRunnable? p0)
		{
			// One Runnable, no result.
			const string __id = "setOnTransitionViewDoneListener.(Ljava/lang/Runnable;)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Null clears to a zero handle; other values must derive from Java.Lang.Object.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Void call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for the setRenderer overload that takes GvrView$Renderer. The nested type uses $
		/// in its JNI name.
		/// </summary>
		static Delegate GetSetRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_Handler ()
		{
			if (cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_ == null)
				cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_);
			return cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_;
		}

		/// <summary>
		/// Wraps the handle as GvrView.IRenderer and calls the matching C# overload, chosen by that
		/// static type.
		/// </summary>
		static void n_SetRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Google.VR.Sdk.Base.GvrView.IRenderer p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView.IRenderer> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetRenderer (p0);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='setRenderer' and count(parameter)=1 and parameter[1][@type='com.google.vr.sdk.base.GvrView.Renderer']]"
		[Register ("setRenderer", "(Lcom/google/vr/sdk/base/GvrView$Renderer;)V", "GetSetRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_Handler")]
		public virtual unsafe void SetRenderer (global::Com.Google.VR.Sdk.Base.GvrView.IRenderer? p0)
		{
			// The signature picks the Renderer overload among Java's two setRenderer methods.
			const string __id = "setRenderer.(Lcom/google/vr/sdk/base/GvrView$Renderer;)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null renderer becomes a zero handle. A non-null one must derive from
			// Java.Lang.Object for the cast to succeed. In C#, a bare null literal matches both
			// overloads and needs a cast to pick one.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Void call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for the StereoRenderer overload of setRenderer, kept apart from the Renderer
		/// overload by its own cache field.
		/// </summary>
		static Delegate GetSetRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_Handler ()
		{
			if (cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_ == null)
				cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_);
			return cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_;
		}

		/// <summary>
		/// Wraps the handle as IStereoRenderer, so the call resolves to the StereoRenderer
		/// overload.
		/// </summary>
		static void n_SetRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetRenderer (p0);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='setRenderer' and count(parameter)=1 and parameter[1][@type='com.google.vr.sdk.base.GvrView.StereoRenderer']]"
		[Register ("setRenderer", "(Lcom/google/vr/sdk/base/GvrView$StereoRenderer;)V", "GetSetRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_Handler")]
		public virtual unsafe void SetRenderer (global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer? p0)
		{
			// The signature selects the StereoRenderer overload.
			const string __id = "setRenderer.(Lcom/google/vr/sdk/base/GvrView$StereoRenderer;)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Same null and cast rules as the other renderer overload.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Void call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for setTransitionViewEnabled, taking one boolean.
		/// </summary>
		static Delegate GetSetTransitionViewEnabled_ZHandler ()
		{
			if (cb_setTransitionViewEnabled_Z == null)
				cb_setTransitionViewEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetTransitionViewEnabled_Z);
			return cb_setTransitionViewEnabled_Z;
		}

		/// <summary>
		/// Forwards the flag to the overridable method.
		/// </summary>
		static void n_SetTransitionViewEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetTransitionViewEnabled (p0);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='setTransitionViewEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setTransitionViewEnabled", "(Z)V", "GetSetTransitionViewEnabled_ZHandler")]
		public virtual unsafe void SetTransitionViewEnabled (bool p0)
		{
			// (Z)V: boolean in, nothing out.
			const string __id = "setTransitionViewEnabled.(Z)V";

			// The flag fills the only slot.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Void call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for shutdown: no arguments, no result.
		/// </summary>
		static Delegate GetShutdownHandler ()
		{
			if (cb_shutdown == null)
				cb_shutdown = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Shutdown);
			return cb_shutdown;
		}

		/// <summary>
		/// Calls the virtual Shutdown so a subclass can release its own resources as part of it.
		/// </summary>
		static void n_Shutdown (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Shutdown ();
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='shutdown' and count(parameter)=0]"
		[Register ("shutdown", "()V", "GetShutdownHandler")]
		public virtual unsafe void Shutdown ()
		{
			// ()V: no arguments, no result.
			const string __id = "shutdown.()V";

			// Void call. The managed wrapper stays usable as an object afterwards; what Java
			// allows after shutdown is up to Java.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for updateGvrViewerParams, which takes one GvrViewerParams object.
		/// </summary>
		static Delegate GetUpdateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_Handler ()
		{
			if (cb_updateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_ == null)
				cb_updateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_);
			return cb_updateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_;
		}

		/// <summary>
		/// Maps the parameter handle with DoNotTransfer and passes it to the override.
		/// </summary>
		static void n_UpdateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Google.VR.Sdk.Base.GvrViewerParams p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrViewerParams> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateGvrViewerParams (p0);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='updateGvrViewerParams' and count(parameter)=1 and parameter[1][@type='com.google.vr.sdk.base.GvrViewerParams']]"
		[Register ("updateGvrViewerParams", "(Lcom/google/vr/sdk/base/GvrViewerParams;)V", "GetUpdateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_Handler")]
		public virtual unsafe void UpdateGvrViewerParams (global::Com.Google.VR.Sdk.Base.GvrViewerParams p0)
		{
			// One GvrViewerParams argument and a void result.
			const string __id = "updateGvrViewerParams.(Lcom/google/vr/sdk/base/GvrViewerParams;)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The parameter is declared non-nullable, but a null still reaches Java as a zero
			// handle instead of failing here.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Void call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler for updateScreenParams, which takes one ScreenParams object.
		/// </summary>
		static Delegate GetUpdateScreenParams_Lcom_google_vr_sdk_base_ScreenParams_Handler ()
		{
			if (cb_updateScreenParams_Lcom_google_vr_sdk_base_ScreenParams_ == null)
				cb_updateScreenParams_Lcom_google_vr_sdk_base_ScreenParams_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateScreenParams_Lcom_google_vr_sdk_base_ScreenParams_);
			return cb_updateScreenParams_Lcom_google_vr_sdk_base_ScreenParams_;
		}

		/// <summary>
		/// Wraps the ScreenParams handle and calls the overridable method.
		/// </summary>
		static void n_UpdateScreenParams_Lcom_google_vr_sdk_base_ScreenParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Google.VR.Sdk.Base.ScreenParams p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.ScreenParams> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateScreenParams (p0);
		}

#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl']/method[@name='updateScreenParams' and count(parameter)=1 and parameter[1][@type='com.google.vr.sdk.base.ScreenParams']]"
		[Register ("updateScreenParams", "(Lcom/google/vr/sdk/base/ScreenParams;)V", "GetUpdateScreenParams_Lcom_google_vr_sdk_base_ScreenParams_Handler")]
		public virtual unsafe void UpdateScreenParams (global::Com.Google.VR.Sdk.Base.ScreenParams p0)
		{
			// One ScreenParams argument and a void result.
			const string __id = "updateScreenParams.(Lcom/google/vr/sdk/base/ScreenParams;)V";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// As with UpdateGvrViewerParams, null is not rejected here and is sent as a zero
			// handle.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Void call.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		
		/// <summary>
		/// <para>Helper for native engine to invoke rendering methods on the right thread. It also insures that the procedure for GL_Init is done on the correct thread. </para>
		/// </summary>
		/// <java-name>
		/// com/google/vr/sdk/base/CardboardViewNativeImpl$RendererHelper
		/// </java-name>
		[global::Android.Runtime.Register ("com/google/vr/sdk/base/CardboardViewNativeImpl$RendererHelper", DoNotGenerateAcw=true)]
		public class RendererHelper : global::Java.Lang.Object, global::Android.Opengl.GLSurfaceView.IRenderer {

			/// <summary>
			/// The nested class has its own table, keyed by the Java inner class's name with $
			/// before RendererHelper. Its method IDs are cached separately from those of the outer
			/// class.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/vr/sdk/base/CardboardViewNativeImpl$RendererHelper", typeof (RendererHelper));

			/// <summary>
			/// JNI handle of the inner Java class, hiding the inherited member the same way the
			/// outer class does.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Supplies this nested type's table to the base machinery.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the inner Java class, so dispatch can tell RendererHelper instances from
			/// managed subclasses.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type recorded for the inner class.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java RendererHelper without creating a new one.
			/// </summary>
			protected RendererHelper (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl.RendererHelper']/constructor[@name='CardboardViewNativeImpl.RendererHelper' and count(parameter)=1 and parameter[1][@type='com.google.vr.sdk.base.CardboardViewNativeImpl']]"
			[Register (".ctor", "(Lcom/google/vr/sdk/base/CardboardViewNativeImpl;)V", "")]
			public unsafe RendererHelper (global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl? __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The signature is built at run time from the JNI name of the declaring type. For
				// RendererHelper itself that is the enclosing class, giving
				// "(Lcom/google/vr/sdk/base/CardboardViewNativeImpl;)V", the same as the Register
				// attribute. It is a local variable rather than a constant because it depends on
				// that lookup.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";

				// Stops if a Java object is already bound, as when Java created it first.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// One slot, for the enclosing instance.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A Java inner-class constructor takes its outer instance as a parameter, so
				// __self goes first. A null __self is sent as a zero handle.
				__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
				// Creates the Java object for the runtime type, so subclasses get their own Java
				// class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Takes over the local reference before construction finishes, so callbacks during
				// the constructor can find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same arguments.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}

			/// <summary>
			/// Static fields of the nested class are separate from the outer class's fields with
			/// identical names, so each class caches its own handlers.
			/// </summary>
			static Delegate cb_getCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_;
			static Delegate cb_onDrawFrame_Ljavax_microedition_khronos_opengles_GL10_;
			static Delegate cb_onSurfaceChanged_Ljavax_microedition_khronos_opengles_GL10_II;
			static Delegate cb_onSurfaceCreated_Ljavax_microedition_khronos_opengles_GL10_Ljavax_microedition_khronos_egl_EGLConfig_;
			static Delegate cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_;
			static Delegate cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_;
			static Delegate cb_setScreenParams_Lcom_google_vr_sdk_base_ScreenParams_;
			static Delegate cb_setStereoModeEnabled_Z;
			static Delegate cb_shutdown;
#pragma warning disable 0169
			/// <summary>
			/// Handler for RendererHelper's getCurrentEyeParams; its shape matches the outer
			/// class's version.
			/// </summary>
			static Delegate GetGetCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Handler ()
			{
				if (cb_getCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_ == null)
					cb_getCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_);
				return cb_getCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_;
			}

			/// <summary>
			/// Same six-handle mapping as the outer class, but the receiver is resolved as a
			/// RendererHelper.
			/// </summary>
			static void n_GetCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4, IntPtr native_p5)
			{
				global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl.RendererHelper __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl.RendererHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Google.VR.Sdk.Base.HeadTransform p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.HeadTransform> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Google.VR.Sdk.Base.Eye p1 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Eye> (native_p1, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Google.VR.Sdk.Base.Eye p2 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Eye> (native_p2, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Google.VR.Sdk.Base.Eye p3 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Eye> (native_p3, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Google.VR.Sdk.Base.Eye p4 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Eye> (native_p4, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Google.VR.Sdk.Base.Eye p5 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Eye> (native_p5, JniHandleOwnership.DoNotTransfer)!;
				// Calls the RendererHelper override, not the outer class's method.
				__this.GetCurrentEyeParams (p0, p1, p2, p3, p4, p5);
			}

#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl.RendererHelper']/method[@name='getCurrentEyeParams' and count(parameter)=6 and parameter[1][@type='com.google.vr.sdk.base.HeadTransform'] and parameter[2][@type='com.google.vr.sdk.base.Eye'] and parameter[3][@type='com.google.vr.sdk.base.Eye'] and parameter[4][@type='com.google.vr.sdk.base.Eye'] and parameter[5][@type='com.google.vr.sdk.base.Eye'] and parameter[6][@type='com.google.vr.sdk.base.Eye']]"
			[Register ("getCurrentEyeParams", "(Lcom/google/vr/sdk/base/HeadTransform;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;)V", "GetGetCurrentEyeParams_Lcom_google_vr_sdk_base_HeadTransform_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Lcom_google_vr_sdk_base_Eye_Handler")]
			public virtual unsafe void GetCurrentEyeParams (global::Com.Google.VR.Sdk.Base.HeadTransform p0, global::Com.Google.VR.Sdk.Base.Eye p1, global::Com.Google.VR.Sdk.Base.Eye p2, global::Com.Google.VR.Sdk.Base.Eye p3, global::Com.Google.VR.Sdk.Base.Eye p4, global::Com.Google.VR.Sdk.Base.Eye p5)
			{
				// One HeadTransform and five Eye arguments, with a void result; the slot order
				// below must match.
				const string __id = "getCurrentEyeParams.(Lcom/google/vr/sdk/base/HeadTransform;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;Lcom/google/vr/sdk/base/Eye;)V";
				// Six stack slots, one for each argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				// Null arguments become zero handles; other values pass their existing handles.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				__args [5] = new JniArgumentValue ((p5 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
				// Void call on the inner Java object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for onDrawFrame, one of the three GLSurfaceView.IRenderer methods this class
			/// implements.
			/// </summary>
			static Delegate GetOnDrawFrame_Ljavax_microedition_khronos_opengles_GL10_Handler ()
			{
				if (cb_onDrawFrame_Ljavax_microedition_khronos_opengles_GL10_ == null)
					cb_onDrawFrame_Ljavax_microedition_khronos_opengles_GL10_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDrawFrame_Ljavax_microedition_khronos_opengles_GL10_);
				return cb_onDrawFrame_Ljavax_microedition_khronos_opengles_GL10_;
			}

			/// <summary>
			/// Wraps the GL10 handle and calls the virtual OnDrawFrame, so an override runs for
			/// each frame Java asks to draw.
			/// </summary>
			static void n_OnDrawFrame_Ljavax_microedition_khronos_opengles_GL10_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl.RendererHelper __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl.RendererHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Javax.Microedition.Khronos.Opengles.IGL10 p0 = global::Java.Lang.Object.GetObject<global::Javax.Microedition.Khronos.Opengles.IGL10> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.OnDrawFrame (p0);
			}

#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl.RendererHelper']/method[@name='onDrawFrame' and count(parameter)=1 and parameter[1][@type='javax.microedition.khronos.opengles.GL10']]"
			[Register ("onDrawFrame", "(Ljavax/microedition/khronos/opengles/GL10;)V", "GetOnDrawFrame_Ljavax_microedition_khronos_opengles_GL10_Handler")]
			public virtual unsafe void OnDrawFrame (global::Javax.Microedition.Khronos.Opengles.IGL10? p0)
			{
				// One javax.microedition.khronos.opengles.GL10 argument and a void result.
				const string __id = "onDrawFrame.(Ljavax/microedition/khronos/opengles/GL10;)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null GL10 goes to Java as a zero handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Void call; drawing happens in Java on whatever thread called this method.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for onSurfaceChanged. The two ints follow the GL10 handle as plain JNI ints.
			/// </summary>
			static Delegate GetOnSurfaceChanged_Ljavax_microedition_khronos_opengles_GL10_IIHandler ()
			{
				if (cb_onSurfaceChanged_Ljavax_microedition_khronos_opengles_GL10_II == null)
					cb_onSurfaceChanged_Ljavax_microedition_khronos_opengles_GL10_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnSurfaceChanged_Ljavax_microedition_khronos_opengles_GL10_II);
				return cb_onSurfaceChanged_Ljavax_microedition_khronos_opengles_GL10_II;
			}

			/// <summary>
			/// Passes the two ints straight through; only the GL10 argument needs mapping to a
			/// wrapper.
			/// </summary>
			static void n_OnSurfaceChanged_Ljavax_microedition_khronos_opengles_GL10_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
			{
				global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl.RendererHelper __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl.RendererHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Javax.Microedition.Khronos.Opengles.IGL10 p0 = global::Java.Lang.Object.GetObject<global::Javax.Microedition.Khronos.Opengles.IGL10> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.OnSurfaceChanged (p0, p1, p2);
			}

#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl.RendererHelper']/method[@name='onSurfaceChanged' and count(parameter)=3 and parameter[1][@type='javax.microedition.khronos.opengles.GL10'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
			[Register ("onSurfaceChanged", "(Ljavax/microedition/khronos/opengles/GL10;II)V", "GetOnSurfaceChanged_Ljavax_microedition_khronos_opengles_GL10_IIHandler")]
			public virtual unsafe void OnSurfaceChanged (global::Javax.Microedition.Khronos.Opengles.IGL10? p0, int p1, int p2)
			{
				// (…GL10;II)V: a GL10 and two ints, matching GLSurfaceView.Renderer's
				// onSurfaceChanged, whose ints are the width and height.
				const string __id = "onSurfaceChanged.(Ljavax/microedition/khronos/opengles/GL10;II)V";

				// Three slots: the GL handle, then the two ints in order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				// The ints are passed as given; zero or negative sizes are not checked here.
				__args [2] = new JniArgumentValue (p2);
				// Void call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for onSurfaceCreated, which receives a GL10 and an EGLConfig.
			/// </summary>
			static Delegate GetOnSurfaceCreated_Ljavax_microedition_khronos_opengles_GL10_Ljavax_microedition_khronos_egl_EGLConfig_Handler ()
			{
				if (cb_onSurfaceCreated_Ljavax_microedition_khronos_opengles_GL10_Ljavax_microedition_khronos_egl_EGLConfig_ == null)
					cb_onSurfaceCreated_Ljavax_microedition_khronos_opengles_GL10_Ljavax_microedition_khronos_egl_EGLConfig_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnSurfaceCreated_Ljavax_microedition_khronos_opengles_GL10_Ljavax_microedition_khronos_egl_EGLConfig_);
				return cb_onSurfaceCreated_Ljavax_microedition_khronos_opengles_GL10_Ljavax_microedition_khronos_egl_EGLConfig_;
			}

			/// <summary>
			/// Maps both handles without taking ownership, then calls the override.
			/// </summary>
			static void n_OnSurfaceCreated_Ljavax_microedition_khronos_opengles_GL10_Ljavax_microedition_khronos_egl_EGLConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl.RendererHelper __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl.RendererHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Javax.Microedition.Khronos.Opengles.IGL10 p0 = global::Java.Lang.Object.GetObject<global::Javax.Microedition.Khronos.Opengles.IGL10> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				global::Javax.Microedition.Khronos.Egl.EGLConfig p1 = global::Java.Lang.Object.GetObject<global::Javax.Microedition.Khronos.Egl.EGLConfig> (native_p1, JniHandleOwnership.DoNotTransfer)!;
				__this.OnSurfaceCreated (p0, p1);
			}

#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl.RendererHelper']/method[@name='onSurfaceCreated' and count(parameter)=2 and parameter[1][@type='javax.microedition.khronos.opengles.GL10'] and parameter[2][@type='javax.microedition.khronos.egl.EGLConfig']]"
			[Register ("onSurfaceCreated", "(Ljavax/microedition/khronos/opengles/GL10;Ljavax/microedition/khronos/egl/EGLConfig;)V", "GetOnSurfaceCreated_Ljavax_microedition_khronos_opengles_GL10_Ljavax_microedition_khronos_egl_EGLConfig_Handler")]
			public virtual unsafe void OnSurfaceCreated (global::Javax.Microedition.Khronos.Opengles.IGL10? p0, global::Javax.Microedition.Khronos.Egl.EGLConfig? p1)
			{
				// A GL10 and an EGLConfig in, with a void result.
				const string __id = "onSurfaceCreated.(Ljavax/microedition/khronos/opengles/GL10;Ljavax/microedition/khronos/egl/EGLConfig;)V";

				// Two slots in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A null config is sent as a zero handle, like the GL argument.
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Void call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for RendererHelper's Renderer overload of setRenderer.
			/// </summary>
			static Delegate GetSetRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_Handler ()
			{
				if (cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_ == null)
					cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_);
				return cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_;
			}

			/// <summary>
			/// Resolves the receiver as a RendererHelper and the argument as IRenderer, choosing
			/// the matching overload.
			/// </summary>
			static void n_SetRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl.RendererHelper __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl.RendererHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Google.VR.Sdk.Base.GvrView.IRenderer p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView.IRenderer> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.SetRenderer (p0);
			}

#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl.RendererHelper']/method[@name='setRenderer' and count(parameter)=1 and parameter[1][@type='com.google.vr.sdk.base.GvrView.Renderer']]"
			[Register ("setRenderer", "(Lcom/google/vr/sdk/base/GvrView$Renderer;)V", "GetSetRenderer_Lcom_google_vr_sdk_base_GvrView_Renderer_Handler")]
			public virtual unsafe void SetRenderer (global::Com.Google.VR.Sdk.Base.GvrView.IRenderer? p0)
			{
				// The signature selects the GvrView$Renderer overload on the inner class.
				const string __id = "setRenderer.(Lcom/google/vr/sdk/base/GvrView$Renderer;)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a zero handle. Non-null values must derive from Java.Lang.Object
				// for the cast.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Void call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for RendererHelper's StereoRenderer overload of setRenderer.
			/// </summary>
			static Delegate GetSetRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_Handler ()
			{
				if (cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_ == null)
					cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_);
				return cb_setRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_;
			}

			/// <summary>
			/// Wraps the handle as IStereoRenderer and calls the matching overload.
			/// </summary>
			static void n_SetRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl.RendererHelper __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl.RendererHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.SetRenderer (p0);
			}

#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl.RendererHelper']/method[@name='setRenderer' and count(parameter)=1 and parameter[1][@type='com.google.vr.sdk.base.GvrView.StereoRenderer']]"
			[Register ("setRenderer", "(Lcom/google/vr/sdk/base/GvrView$StereoRenderer;)V", "GetSetRenderer_Lcom_google_vr_sdk_base_GvrView_StereoRenderer_Handler")]
			public virtual unsafe void SetRenderer (global::Com.Google.VR.Sdk.Base.GvrView.IStereoRenderer? p0)
			{
				// The signature selects the GvrView$StereoRenderer overload.
				const string __id = "setRenderer.(Lcom/google/vr/sdk/base/GvrView$StereoRenderer;)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null and cast rules as the Renderer overload.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Void call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for setScreenParams, which takes one ScreenParams handle.
			/// </summary>
			static Delegate GetSetScreenParams_Lcom_google_vr_sdk_base_ScreenParams_Handler ()
			{
				if (cb_setScreenParams_Lcom_google_vr_sdk_base_ScreenParams_ == null)
					cb_setScreenParams_Lcom_google_vr_sdk_base_ScreenParams_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetScreenParams_Lcom_google_vr_sdk_base_ScreenParams_);
				return cb_setScreenParams_Lcom_google_vr_sdk_base_ScreenParams_;
			}

			/// <summary>
			/// Maps the ScreenParams handle and calls the overridable setter.
			/// </summary>
			static void n_SetScreenParams_Lcom_google_vr_sdk_base_ScreenParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl.RendererHelper __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl.RendererHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Google.VR.Sdk.Base.ScreenParams p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.ScreenParams> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.SetScreenParams (p0);
			}

#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl.RendererHelper']/method[@name='setScreenParams' and count(parameter)=1 and parameter[1][@type='com.google.vr.sdk.base.ScreenParams']]"
			[Register ("setScreenParams", "(Lcom/google/vr/sdk/base/ScreenParams;)V", "GetSetScreenParams_Lcom_google_vr_sdk_base_ScreenParams_Handler")]
			public virtual unsafe void SetScreenParams (global::Com.Google.VR.Sdk.Base.ScreenParams? p0)
			{
				// One ScreenParams argument and a void result.
				const string __id = "setScreenParams.(Lcom/google/vr/sdk/base/ScreenParams;)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent as a zero handle.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Void call.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for RendererHelper's setStereoModeEnabled. It is separate from the outer
			/// class's handler of the same name.
			/// </summary>
			static Delegate GetSetStereoModeEnabled_ZHandler ()
			{
				if (cb_setStereoModeEnabled_Z == null)
					cb_setStereoModeEnabled_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetStereoModeEnabled_Z);
				return cb_setStereoModeEnabled_Z;
			}

			/// <summary>
			/// Forwards Java's boolean to the override.
			/// </summary>
			static void n_SetStereoModeEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl.RendererHelper __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl.RendererHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetStereoModeEnabled (p0);
			}

#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl.RendererHelper']/method[@name='setStereoModeEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setStereoModeEnabled", "(Z)V", "GetSetStereoModeEnabled_ZHandler")]
			public virtual unsafe void SetStereoModeEnabled (bool p0)
			{
				// (Z)V: a boolean in, no result.
				const string __id = "setStereoModeEnabled.(Z)V";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The flag fills the single slot.
				__args [0] = new JniArgumentValue (p0);
				// Void call on the inner Java object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}

#pragma warning disable 0169
			/// <summary>
			/// Handler for RendererHelper's shutdown, with no arguments.
			/// </summary>
			static Delegate GetShutdownHandler ()
			{
				if (cb_shutdown == null)
					cb_shutdown = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Shutdown);
				return cb_shutdown;
			}

			/// <summary>
			/// Calls the virtual Shutdown on the resolved RendererHelper.
			/// </summary>
			static void n_Shutdown (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl.RendererHelper __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.CardboardViewNativeImpl.RendererHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.Shutdown ();
			}

#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='CardboardViewNativeImpl.RendererHelper']/method[@name='shutdown' and count(parameter)=0]"
			[Register ("shutdown", "()V", "GetShutdownHandler")]
			public virtual unsafe void Shutdown ()
			{
				// ()V: no arguments, no result.
				const string __id = "shutdown.()V";

				// Void call. It acts on this helper's Java object, not on the enclosing view's own
				// shutdown.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

		}
	}
}
