/*
 * Wraps a Java listener class so managed code can call its methods over JNI, and so a managed
 * subclass can override them and receive calls that Java makes. Each Java method has two parts. A
 * managed member invokes the method by name and signature through the shared _members table. A
 * static n_ callback, with a Get...Handler factory that caches its delegate, routes Java calls
 * back into managed overrides. The nested IEventListener mirrors the Java EventListener interface:
 * IEventListenerInvoker wraps Java objects that implement it, and IEventListenerImplementor is a
 * Java-visible object that raises a managed EventHandler. Event ties these together by installing
 * one implementor through SetEventListener and clearing it again through SetEventListener(null).
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.VR.Cardboard {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='EglReadyListener']"
	[global::Android.Runtime.Register ("com/google/vr/cardboard/EglReadyListener", DoNotGenerateAcw=true)]
	public class EglReadyListener : global::Java.Lang.Object {

		/// <summary>
		/// Callback delegates are created lazily by the Get...Handler methods. They are static, so
		/// each is built at most once per thread race and then shared by every instance and
		/// subclass.
		/// </summary>
		static Delegate cb_getEGLContext;
		static Delegate cb_getEGLContextFlags;
		static Delegate cb_getGLVersion;
		static Delegate cb_clearContext;
		static Delegate cb_onEglReady;
		static Delegate cb_releaseEventListener;
		static Delegate cb_setEventListener_Lcom_google_vr_cardboard_EglReadyListener_EventListener_;
		/// <summary>
		/// Holds the implementor created for Event, so later handlers join the same Java-side
		/// listener instead of installing a new one each time. Because the reference is weak, it
		/// does not by itself keep the implementor alive.
		/// </summary>
		WeakReference weak_implementor_SetEventListener;
		/// <summary>
		/// JNI handle of the Java class that _members resolved from its JNI name.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base object this binding's own class and type.
		/// The base object compares them with the runtime type when it decides how to dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer states whether this peer takes ownership
		/// of that handle.
		/// </summary>
		protected EglReadyListener (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='EglReadyListener']/constructor[@name='EglReadyListener' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe EglReadyListener () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object exists for this peer. Creating
			// another one here would leave that object unattached, so the constructor returns.
			if (Handle != IntPtr.Zero)
				return;

			// Start creates the Java object for the actual runtime type, so a managed subclass
			// gets its own Java class. SetHandle then takes over the local reference, and Finish
			// completes construction. The handle is set before Finish so the Java object already
			// maps to this peer.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate GetGetEGLContextHandler ()
		{
			// Creates the delegate on first request and reuses it afterwards. JNINativeWrapper
			// wraps n_GetEGLContext so it can be bound as the JNI native method for an overriding
			// subclass.
			if (cb_getEGLContext == null)
				cb_getEGLContext = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEGLContext);
			return cb_getEGLContext;
		}

		static IntPtr n_GetEGLContext (IntPtr jnienv, IntPtr native__this)
		{
			// Java calls this with a borrowed reference to itself, which is why DoNotTransfer is
			// used. The peer's property, possibly overridden, is returned as a new local JNI
			// reference for the Java caller.
			global::Com.Google.VR.Cardboard.EglReadyListener __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.EglReadyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EGLContext);
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='EglReadyListener']/method[@name='getEGLContext' and count(parameter)=0]"
		public virtual unsafe global::Javax.Microedition.Khronos.Egl.EGLContext EGLContext {
			// The third Register argument names the factory the runtime uses when a subclass
			// overrides this getter.
			[Register ("getEGLContext", "()Ljavax/microedition/khronos/egl/EGLContext;", "GetGetEGLContextHandler")]
			get {
				const string __id = "getEGLContext.()Ljavax/microedition/khronos/egl/EGLContext;";
				try {
					// The getter is invoked virtually, so a Java-side override runs.
					// TransferLocalRef makes GetObject take ownership of the returned local
					// reference and release it.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Javax.Microedition.Khronos.Egl.EGLContext> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetEGLContextFlagsHandler ()
		{
			if (cb_getEGLContextFlags == null)
				cb_getEGLContextFlags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetEGLContextFlags);
			return cb_getEGLContextFlags;
		}

		static int n_GetEGLContextFlags (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Cardboard.EglReadyListener __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.EglReadyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same path as n_GetEGLContext, except that an int needs no handle conversion.
			return __this.EGLContextFlags;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='EglReadyListener']/method[@name='getEGLContextFlags' and count(parameter)=0]"
		public virtual unsafe int EGLContextFlags {
			[Register ("getEGLContextFlags", "()I", "GetGetEGLContextFlagsHandler")]
			get {
				const string __id = "getEGLContextFlags.()I";
				try {
					// A primitive result leaves no JNI reference to clean up.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetGetGLVersionHandler ()
		{
			if (cb_getGLVersion == null)
				cb_getGLVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetGLVersion);
			return cb_getGLVersion;
		}

		static int n_GetGLVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Cardboard.EglReadyListener __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.EglReadyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards the Java call to the managed GLVersion getter, which may be a subclass
			// override.
			return __this.GLVersion;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='EglReadyListener']/method[@name='getGLVersion' and count(parameter)=0]"
		public virtual unsafe int GLVersion {
			[Register ("getGLVersion", "()I", "GetGetGLVersionHandler")]
			get {
				const string __id = "getGLVersion.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetClearContextHandler ()
		{
			if (cb_clearContext == null)
				cb_clearContext = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearContext);
			return cb_clearContext;
		}

		static void n_ClearContext (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Cardboard.EglReadyListener __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.EglReadyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Lets a Java call to clearContext reach a managed override.
			__this.ClearContext ();
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='EglReadyListener']/method[@name='clearContext' and count(parameter)=0]"
		[Register ("clearContext", "()V", "GetClearContextHandler")]
		public virtual unsafe void ClearContext ()
		{
			const string __id = "clearContext.()V";
			try {
				// The null argument pointer matches the empty parameter list in the "()V"
				// signature.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetOnEglReadyHandler ()
		{
			if (cb_onEglReady == null)
				cb_onEglReady = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnEglReady);
			return cb_onEglReady;
		}

		static void n_OnEglReady (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Cardboard.EglReadyListener __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.EglReadyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Lets a Java call to onEglReady reach a managed override.
			__this.OnEglReady ();
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='EglReadyListener']/method[@name='onEglReady' and count(parameter)=0]"
		[Register ("onEglReady", "()V", "GetOnEglReadyHandler")]
		public virtual unsafe void OnEglReady ()
		{
			const string __id = "onEglReady.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='EglReadyListener']/method[@name='parseVersionString' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("parseVersionString", "(Ljava/lang/String;)I", "")]
		public static unsafe int ParseVersionString (string p0)
		{
			// Copies the string into a new Java local reference. The finally block deletes it even
			// if the call throws, so repeated calls do not fill the local reference table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The one-slot argument array lives on the stack and is valid only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// A static call on the class, so no instance handle is passed.
				var __rm = _members.StaticMethods.InvokeInt32Method ("parseVersionString.(Ljava/lang/String;)I", __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetReleaseEventListenerHandler ()
		{
			if (cb_releaseEventListener == null)
				cb_releaseEventListener = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ReleaseEventListener);
			return cb_releaseEventListener;
		}

		static void n_ReleaseEventListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Cardboard.EglReadyListener __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.EglReadyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Lets a Java call to releaseEventListener reach a managed override.
			__this.ReleaseEventListener ();
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='EglReadyListener']/method[@name='releaseEventListener' and count(parameter)=0]"
		[Register ("releaseEventListener", "()V", "GetReleaseEventListenerHandler")]
		public virtual unsafe void ReleaseEventListener ()
		{
			const string __id = "releaseEventListener.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate GetSetEventListener_Lcom_google_vr_cardboard_EglReadyListener_EventListener_Handler ()
		{
			if (cb_setEventListener_Lcom_google_vr_cardboard_EglReadyListener_EventListener_ == null)
				cb_setEventListener_Lcom_google_vr_cardboard_EglReadyListener_EventListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEventListener_Lcom_google_vr_cardboard_EglReadyListener_EventListener_);
			return cb_setEventListener_Lcom_google_vr_cardboard_EglReadyListener_EventListener_;
		}

		static void n_SetEventListener_Lcom_google_vr_cardboard_EglReadyListener_EventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Cardboard.EglReadyListener __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.EglReadyListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Resolves the Java listener argument to a managed IEventListener. An implementor
			// created by Event maps back to that same instance, and other Java objects are wrapped
			// by the invoker named in the interface's Register attribute.
			global::Com.Google.VR.Cardboard.EglReadyListener.IEventListener p0 = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.EglReadyListener.IEventListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetEventListener (p0);
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='EglReadyListener']/method[@name='setEventListener' and count(parameter)=1 and parameter[1][@type='com.google.vr.cardboard.EglReadyListener.EventListener']]"
		[Register ("setEventListener", "(Lcom/google/vr/cardboard/EglReadyListener$EventListener;)V", "GetSetEventListener_Lcom_google_vr_cardboard_EglReadyListener_EventListener_Handler")]
		public virtual unsafe void SetEventListener (global::Com.Google.VR.Cardboard.EglReadyListener.IEventListener p0)
		{
			const string __id = "setEventListener.(Lcom/google/vr/cardboard/EglReadyListener$EventListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null listener is passed as a zero reference, which is how Event's remove
				// accessor clears the Java listener. A non-null listener must be a
				// Java.Lang.Object, or the cast throws.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);

				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		public event EventHandler Event {
			add {
				// If the weak reference still holds an implementor, the handler is added to it.
				// Otherwise a new implementor comes from __CreateIEventListenerImplementor, is
				// passed to SetEventListener, and is stored in weak_implementor_SetEventListener.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Google.VR.Cardboard.EglReadyListener.IEventListener, global::Com.Google.VR.Cardboard.EglReadyListener.IEventListenerImplementor>(
						ref weak_implementor_SetEventListener,
						__CreateIEventListenerImplementor,
						SetEventListener,
						(__h) => __h.Handler += value);
			}
			remove {
				// Removes the handler from the stored implementor. The helper is given __IsEmpty
				// and SetEventListener(null) so the Java listener can be cleared once no handlers
				// remain.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Google.VR.Cardboard.EglReadyListener.IEventListener, global::Com.Google.VR.Cardboard.EglReadyListener.IEventListenerImplementor> (
						ref weak_implementor_SetEventListener,
						global::Com.Google.VR.Cardboard.EglReadyListener.IEventListenerImplementor.__IsEmpty,
						(__v) => SetEventListener (null),
						(__h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Passes this listener as the sender, so every raised event identifies the object it came
		/// from.
		/// </summary>
		global::Com.Google.VR.Cardboard.EglReadyListener.IEventListenerImplementor __CreateIEventListenerImplementor ()
		{
			return new global::Com.Google.VR.Cardboard.EglReadyListener.IEventListenerImplementor (this);
		}

		/// <summary>
		/// Member table shared by all calls in this class. It resolves the Java class and its
		/// method IDs from the JNI name given here.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/google/vr/cardboard/EglReadyListener", typeof (EglReadyListener));
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.vr.cardboard']/interface[@name='EglReadyListener.EventListener']"
		[Register ("com/google/vr/cardboard/EglReadyListener$EventListener", "", "Com.Google.VR.Cardboard.EglReadyListener/IEventListenerInvoker")]
		public interface IEventListener : IJavaObject, IDisposable {

			/// <summary>
			/// Names the invoker class whose GetOnEglReadyHandler serves this method for Java
			/// implementations.
			/// </summary>
			[Register ("onEglReady", "()V", "GetOnEglReadyHandler:Com.Google.VR.Cardboard.EglReadyListener/IEventListenerInvoker, Lip.Player.Android.GvrBinding")]
			void OnEglReady ();

		}
	
		[global::Android.Runtime.Register ("com/google/vr/cardboard/EglReadyListener$EventListener", DoNotGenerateAcw=true)]
		internal class IEventListenerInvoker : global::Java.Lang.Object, IEventListener {

			/// <summary>
			/// The invoker's own member table is keyed to the interface name, not to the concrete
			/// Java class.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/vr/cardboard/EglReadyListener$EventListener", typeof (IEventListenerInvoker));

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Uses the concrete class of the wrapped object, captured in the constructor, rather
			/// than the interface class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			/// <summary>
			/// Returns the existing managed peer for the handle if there is one; otherwise it wraps
			/// the handle as IEventListener.
			/// </summary>
			public static IEventListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IEventListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Runs before the base constructor stores the handle. A Java object that does not
				// implement the interface therefore raises InvalidCastException naming both
				// classes instead of being wrapped.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.google.vr.cardboard.EglReadyListener.EventListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference at most once, since zeroing it makes a repeated
			/// Dispose skip the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only in the current JNI
				// frame. It is promoted to a global reference for later calls and the local one is
				// freed at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onEglReady;
#pragma warning disable 0169
			static Delegate GetOnEglReadyHandler ()
			{
				if (cb_onEglReady == null)
					cb_onEglReady = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnEglReady);
				return cb_onEglReady;
			}

			static void n_OnEglReady (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.VR.Cardboard.EglReadyListener.IEventListener __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.EglReadyListener.IEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnEglReady ();
			}
#pragma warning restore 0169

			/// <summary>
			/// The method ID is looked up once from the wrapped object's concrete class on the
			/// first call, then cached per invoker.
			/// </summary>
			IntPtr id_onEglReady;
			public unsafe void OnEglReady ()
			{
				if (id_onEglReady == IntPtr.Zero)
					id_onEglReady = JNIEnv.GetMethodID (class_ref, "onEglReady", "()V");
				// A non-virtual lookup is not needed here: CallVoidMethod dispatches to the Java
				// object's own implementation.
				JNIEnv.CallVoidMethod  (Handle, id_onEglReady);
			}

		}
	
		[global::Android.Runtime.Register ("mono/com/google/vr/cardboard/EglReadyListener_EventListenerImplementor")]
		internal sealed class IEventListenerImplementor : global::Java.Lang.Object, IEventListener {

			/// <summary>
			/// The object supplied at construction, passed as the sender to every handler.
			/// </summary>
			object sender;

			/// <summary>
			/// A multicast delegate that Event's add and remove accessors combine into and remove
			/// from.
			/// </summary>
			public EventHandler Handler;

			/// <summary>
			/// The base constructor creates a Java instance of the registered implementor class and
			/// takes ownership of its local reference. FinishCreateInstance then runs the Java
			/// constructor once the peer has its handle.
			/// </summary>
			public IEventListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/google/vr/cardboard/EglReadyListener_EventListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}
			public void OnEglReady ()
			{
				// Copying Handler to a local first means a handler removed between the null check
				// and the call cannot turn that call into a null invocation.
				var __h = Handler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// Event's remove accessor uses this check to decide when to clear the Java listener.
			/// </summary>
			internal static bool __IsEmpty (IEventListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

	}
}
