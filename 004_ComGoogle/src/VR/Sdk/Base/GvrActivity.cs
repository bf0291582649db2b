/*
 * Wraps a Java activity class so managed code can use and subclass it, with access to its GvrView,
 * a screen-always-on switch, a viewer-parameters update and a trigger callback. Managed-to-Java
 * calls look up each Java method by name and JNI signature in the shared _members table and invoke
 * it on the Java peer. For managed subclasses the direction reverses. The Register attribute on
 * each overridable member names a Get...Handler method whose cached delegate routes Java's call to
 * an n_ method. That method finds the managed activity and calls the virtual member, so the
 * subclass's overrides are what Java runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.VR.Sdk.Base
{
	/// <summary>
	/// Binds to the existing Java class and derives from the Android Activity wrapper, so the usual
	/// activity members are inherited.
	/// </summary>
	[global::Android.Runtime.Register ("com/google/vr/sdk/base/GvrActivity", DoNotGenerateAcw=true)]
	public class GvrActivity : global::Android.App.Activity
	{
		/// <summary>
		/// Member table keyed by name.signature strings, used by every call below.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/vr/sdk/base/GvrActivity", typeof (GvrActivity));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, reports the bound Java class and managed type to the
		/// runtime for dispatch on subclass instances.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap an activity instance that Java already holds.
		/// </summary>
		protected GvrActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Getter and setter each cross into Java. The view is not cached here, so each read
		/// returns a wrapper for whatever Java currently holds.
		/// </summary>
		public virtual unsafe global::Com.Google.VR.Sdk.Base.GvrView GvrView
		{
			[global::Android.Runtime.Register ("getGvrView", "()Lcom/google/vr/sdk/base/GvrView;", "GetGetGvrViewHandler")]
			get {
				const string __id = "getGvrView.()Lcom/google/vr/sdk/base/GvrView;";
				try {
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The wrapper takes over Java's returned local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setGvrView", "(Lcom/google/vr/sdk/base/GvrView;)V", "GetSetGvrView_Lcom_google_vr_sdk_base_GvrView_Handler")]
			set {
				const string __id = "setGvrView.(Lcom/google/vr/sdk/base/GvrView;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null view is sent to Java as a zero handle, which Java treats as null.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
				try {
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getGvrView;
#pragma warning disable 0169
		static Delegate GetGetGvrViewHandler ()
		{
			if (cb_getGvrView == null)
				cb_getGvrView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>)n_GetGvrView);
			return cb_getGvrView;
		}

		static IntPtr n_GetGvrView (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.GvrActivity __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the view, and Java owns it
			// after the return.
			return JNIEnv.ToLocalJniHandle (__this.GvrView);
		}
#pragma warning restore 0169

		static Delegate cb_setGvrView_Lcom_google_vr_sdk_base_GvrView_;
#pragma warning disable 0169
		static Delegate GetSetGvrView_Lcom_google_vr_sdk_base_GvrView_Handler ()
		{
			if (cb_setGvrView_Lcom_google_vr_sdk_base_GvrView_ == null)
				cb_setGvrView_Lcom_google_vr_sdk_base_GvrView_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>)n_SetGvrView_Lcom_google_vr_sdk_base_GvrView_);
			return cb_setGvrView_Lcom_google_vr_sdk_base_GvrView_;
		}

		/// <summary>
		/// Routes Java's one-argument setGvrView to the property setter, so an overridden setter
		/// runs.
		/// </summary>
		static void n_SetGvrView_Lcom_google_vr_sdk_base_GvrView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrActivity __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.VR.Sdk.Base.GvrView p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GvrView = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrActivity']/constructor[@name='GvrActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe GvrActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the runtime attaches this peer to an activity Java already created, Handle is
			// set and no new Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// The runtime type decides which Java class is instantiated. The handle is
				// attached and owned before FinishCreateInstance completes construction.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_onCardboardTrigger;
#pragma warning disable 0169
		static Delegate GetOnCardboardTriggerHandler ()
		{
			if (cb_onCardboardTrigger == null)
				cb_onCardboardTrigger = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>)n_OnCardboardTrigger);
			return cb_onCardboardTrigger;
		}

		/// <summary>
		/// Java's onCardboardTrigger reaches here for managed subclasses and calls the virtual
		/// method, so an override receives it.
		/// </summary>
		static void n_OnCardboardTrigger (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Sdk.Base.GvrActivity __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCardboardTrigger ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrActivity']/method[@name='onCardboardTrigger' and count(parameter)=0]"
		[Register ("onCardboardTrigger", "()V", "GetOnCardboardTriggerHandler")]
		public virtual unsafe void OnCardboardTrigger ()
		{
			// The base body forwards to the Java implementation with no arguments. A subclass
			// override replaces this path unless it calls the base method.
			const string __id = "onCardboardTrigger.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_setGvrView_Lcom_google_vr_sdk_base_GvrView_Z;
#pragma warning disable 0169
		static Delegate GetSetGvrView_Lcom_google_vr_sdk_base_GvrView_ZHandler ()
		{
			if (cb_setGvrView_Lcom_google_vr_sdk_base_GvrView_Z == null)
				cb_setGvrView_Lcom_google_vr_sdk_base_GvrView_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>)n_SetGvrView_Lcom_google_vr_sdk_base_GvrView_Z);
			return cb_setGvrView_Lcom_google_vr_sdk_base_GvrView_Z;
		}

		/// <summary>
		/// Both Java arguments arrive raw: the view as a reference wrapped without taking
		/// ownership, and the flag already converted to bool.
		/// </summary>
		static void n_SetGvrView_Lcom_google_vr_sdk_base_GvrView_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Google.VR.Sdk.Base.GvrActivity __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.VR.Sdk.Base.GvrView p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrView> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetGvrView (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrActivity']/method[@name='setGvrView' and count(parameter)=2 and parameter[1][@type='com.google.vr.sdk.base.GvrView'] and parameter[2][@type='boolean']]"
		[Register ("setGvrView", "(Lcom/google/vr/sdk/base/GvrView;Z)V", "GetSetGvrView_Lcom_google_vr_sdk_base_GvrView_ZHandler")]
		public virtual unsafe void SetGvrView (global::Com.Google.VR.Sdk.Base.GvrView p0, bool p1)
		{
			// Two-argument overload of setGvrView, separate from the GvrView property setter,
			// which maps to the one-argument Java method. The view and flag fill the two slots in
			// that order.
			const string __id = "setGvrView.(Lcom/google/vr/sdk/base/GvrView;Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached connector so Java's setScreenAlwaysOn calls reach a managed override of
		/// SetScreenAlwaysOn.
		/// </summary>
		static Delegate cb_setScreenAlwaysOn_Z;
#pragma warning disable 0169
		static Delegate GetSetScreenAlwaysOn_ZHandler ()
		{
			if (cb_setScreenAlwaysOn_Z == null)
				cb_setScreenAlwaysOn_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>)n_SetScreenAlwaysOn_Z);
			return cb_setScreenAlwaysOn_Z;
		}

		static void n_SetScreenAlwaysOn_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrActivity __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetScreenAlwaysOn (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrActivity']/method[@name='setScreenAlwaysOn' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setScreenAlwaysOn", "(Z)V", "GetSetScreenAlwaysOn_ZHandler")]
		public virtual unsafe void SetScreenAlwaysOn (bool p0)
		{
			// Forwards the flag to the Java method with signature (Z)V.
			const string __id = "setScreenAlwaysOn.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		static Delegate cb_updateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_;
#pragma warning disable 0169
		static Delegate GetUpdateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_Handler ()
		{
			if (cb_updateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_ == null)
				cb_updateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>)n_UpdateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_);
			return cb_updateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_;
		}

		/// <summary>
		/// Wraps the Java parameters object without taking ownership and calls the protected
		/// virtual method, so a subclass override runs when Java calls it.
		/// </summary>
		static void n_UpdateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Sdk.Base.GvrActivity __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Google.VR.Sdk.Base.GvrViewerParams p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.GvrViewerParams> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateGvrViewerParams (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='GvrActivity']/method[@name='updateGvrViewerParams' and count(parameter)=1 and parameter[1][@type='com.google.vr.sdk.base.GvrViewerParams']]"
		[Register ("updateGvrViewerParams", "(Lcom/google/vr/sdk/base/GvrViewerParams;)V", "GetUpdateGvrViewerParams_Lcom_google_vr_sdk_base_GvrViewerParams_Handler")]
		protected virtual unsafe void UpdateGvrViewerParams (global::Com.Google.VR.Sdk.Base.GvrViewerParams p0)
		{
			// Protected, so only the activity and its subclasses call it. A null argument reaches
			// Java as a zero handle, meaning null.
			const string __id = "updateGvrViewerParams.(Lcom/google/vr/sdk/base/GvrViewerParams;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
	}
}
