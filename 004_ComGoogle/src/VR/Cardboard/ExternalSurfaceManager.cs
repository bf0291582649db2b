/*
 * Lets managed code create and drive instances of the Java ExternalSurfaceManager class and its
 * nested callback, factory and data types through JNI. Each bound method has two halves: a public
 * virtual wrapper that packs its arguments into a stack array and calls into Java through a
 * per-class member table, and a static n_ callback, reached through a lazily cached delegate, that
 * lets Java calls on managed subclasses reach managed overrides. Java interfaces appear as managed
 * interfaces whose Register attributes name invoker classes. An invoker wraps a Java object that
 * has no managed implementation, holds a global reference to that object's class, and caches
 * method IDs per instance. Constructors create the Java object only when the runtime has not
 * already attached one to the managed instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.VR.Cardboard {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='ExternalSurfaceManager']"
	[global::Android.Runtime.Register ("com/google/vr/cardboard/ExternalSurfaceManager", DoNotGenerateAcw=true)]
	public partial class ExternalSurfaceManager : global::Java.Lang.Object {


		/// <summary>
		/// Holds the delegate for the Java-to-managed path of the no-argument attach method. It
		/// stays null until the runtime first asks for the handler and is then reused for every
		/// later registration.
		/// </summary>
		static Delegate cb_consumerAttachToCurrentGLContext;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on ConsumerAttachToCurrentGLContext names this getter, and the
		/// runtime calls it when it registers native methods for a managed subclass.
		/// JNINativeWrapper.CreateDelegate wraps n_ConsumerAttachToCurrentGLContext so that
		/// exceptions are handled at the JNI boundary.
		/// </summary>
		static Delegate GetConsumerAttachToCurrentGLContextHandler ()
		{
			if (cb_consumerAttachToCurrentGLContext == null)
				cb_consumerAttachToCurrentGLContext = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ConsumerAttachToCurrentGLContext);
			return cb_consumerAttachToCurrentGLContext;
		}

		/// <summary>
		/// Java enters here when the method runs on a Java object backed by a managed subclass.
		/// GetObject with DoNotTransfer finds or creates the managed peer without taking the JNI
		/// reference, which belongs to the calling frame.
		/// </summary>
		static void n_ConsumerAttachToCurrentGLContext (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Cardboard.ExternalSurfaceManager __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This is a virtual call, so a managed override runs if one exists. Otherwise the base
			// wrapper below runs the Java implementation.
			__this.ConsumerAttachToCurrentGLContext ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='ExternalSurfaceManager']/method[@name='consumerAttachToCurrentGLContext' and count(parameter)=0]"
		[Register ("consumerAttachToCurrentGLContext", "()V", "GetConsumerAttachToCurrentGLContextHandler")]
		public virtual unsafe void ConsumerAttachToCurrentGLContext ()
		{
			// The key joins the Java method name with its JNI descriptor; "()V" means no
			// parameters and a void return. The member table uses it to look up and cache the
			// method ID.
			const string __id = "consumerAttachToCurrentGLContext.()V";
			// The argument pointer is null because the descriptor has no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for the Map overload. It is kept apart from the no-argument cache because
		/// each Java overload has its own descriptor and its own handler.
		/// </summary>
		static Delegate cb_consumerAttachToCurrentGLContext_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetConsumerAttachToCurrentGLContext_Ljava_util_Map_Handler ()
		{
			if (cb_consumerAttachToCurrentGLContext_Ljava_util_Map_ == null)
				cb_consumerAttachToCurrentGLContext_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ConsumerAttachToCurrentGLContext_Ljava_util_Map_);
			return cb_consumerAttachToCurrentGLContext_Ljava_util_Map_;
		}

		/// <summary>
		/// Java passes the Map as a raw reference in native_p0. The body turns it into an
		/// IDictionary before calling the managed overload.
		/// </summary>
		static void n_ConsumerAttachToCurrentGLContext_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Google.VR.Cardboard.ExternalSurfaceManager __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle shows the incoming Java Map to managed code as an IDictionary of
			// Java.Lang.Integer keys and values. DoNotTransfer leaves the reference with the JNI
			// caller.
			global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, global::Java.Lang.Integer> p0 = global::Android.Runtime.JavaDictionary<global::Java.Lang.Integer, global::Java.Lang.Integer>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ConsumerAttachToCurrentGLContext (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='ExternalSurfaceManager']/method[@name='consumerAttachToCurrentGLContext' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.Integer, java.lang.Integer&gt;']]"
		[Register ("consumerAttachToCurrentGLContext", "(Ljava/util/Map;)V", "GetConsumerAttachToCurrentGLContext_Ljava_util_Map_Handler")]
		public virtual unsafe void ConsumerAttachToCurrentGLContext (global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, global::Java.Lang.Integer> p0)
		{
			// The descriptor "(Ljava/util/Map;)V" chooses the one-parameter overload. Java
			// resolves overloads by descriptor, so the name alone could not tell the two attach
			// methods apart.
			const string __id = "consumerAttachToCurrentGLContext.(Ljava/util/Map;)V";
			// Gives a local JNI reference to a Java Map for p0. This method owns that reference
			// and must release it.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<global::Java.Lang.Integer, global::Java.Lang.Integer>.ToLocalJniHandle (p0);
			try {
				// One slot matches the single Map parameter. The stack memory is only needed for
				// the synchronous call below.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs in finally, so the local reference is freed even when the Java method
				// throws. Without this, repeated calls would keep filling the thread's local
				// reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for the detach method, filled the first time the runtime requests its
		/// handler.
		/// </summary>
		static Delegate cb_consumerDetachFromCurrentGLContext;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the wrapped delegate for n_ConsumerDetachFromCurrentGLContext,
		/// in the same way as the attach handler.
		/// </summary>
		static Delegate GetConsumerDetachFromCurrentGLContextHandler ()
		{
			if (cb_consumerDetachFromCurrentGLContext == null)
				cb_consumerDetachFromCurrentGLContext = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ConsumerDetachFromCurrentGLContext);
			return cb_consumerDetachFromCurrentGLContext;
		}

		/// <summary>
		/// Maps the Java this-reference to its managed peer and dispatches virtually, so a managed
		/// override of ConsumerDetachFromCurrentGLContext runs.
		/// </summary>
		static void n_ConsumerDetachFromCurrentGLContext (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Cardboard.ExternalSurfaceManager __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ConsumerDetachFromCurrentGLContext ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='ExternalSurfaceManager']/method[@name='consumerDetachFromCurrentGLContext' and count(parameter)=0]"
		[Register ("consumerDetachFromCurrentGLContext", "()V", "GetConsumerDetachFromCurrentGLContextHandler")]
		public virtual unsafe void ConsumerDetachFromCurrentGLContext ()
		{
			// "()V" selects the no-argument, void Java method named
			// consumerDetachFromCurrentGLContext.
			const string __id = "consumerDetachFromCurrentGLContext.()V";
			// No arguments are passed, so the argument pointer is null.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of consumerUpdateManagedSurfaces.
		/// </summary>
		static Delegate cb_consumerUpdateManagedSurfaces;
#pragma warning disable 0169
		/// <summary>
		/// Creates the wrapped delegate on first request and returns the cached one after that.
		/// </summary>
		static Delegate GetConsumerUpdateManagedSurfacesHandler ()
		{
			if (cb_consumerUpdateManagedSurfaces == null)
				cb_consumerUpdateManagedSurfaces = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ConsumerUpdateManagedSurfaces);
			return cb_consumerUpdateManagedSurfaces;
		}

		/// <summary>
		/// Resolves the managed peer without taking the JNI reference, then calls the virtual
		/// managed method.
		/// </summary>
		static void n_ConsumerUpdateManagedSurfaces (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Cardboard.ExternalSurfaceManager __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ConsumerUpdateManagedSurfaces ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='ExternalSurfaceManager']/method[@name='consumerUpdateManagedSurfaces' and count(parameter)=0]"
		[Register ("consumerUpdateManagedSurfaces", "()V", "GetConsumerUpdateManagedSurfacesHandler")]
		public virtual unsafe void ConsumerUpdateManagedSurfaces ()
		{
			// Method key for the no-argument, void Java method consumerUpdateManagedSurfaces.
			const string __id = "consumerUpdateManagedSurfaces.()V";
			// Forwards to Java with no arguments. The wrapper adds no state or checks of its own.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed path of
		/// consumerUpdateManagedSurfacesSequentially.
		/// </summary>
		static Delegate cb_consumerUpdateManagedSurfacesSequentially;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the wrapped delegate for
		/// n_ConsumerUpdateManagedSurfacesSequentially.
		/// </summary>
		static Delegate GetConsumerUpdateManagedSurfacesSequentiallyHandler ()
		{
			if (cb_consumerUpdateManagedSurfacesSequentially == null)
				cb_consumerUpdateManagedSurfacesSequentially = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ConsumerUpdateManagedSurfacesSequentially);
			return cb_consumerUpdateManagedSurfacesSequentially;
		}

		/// <summary>
		/// Finds the managed peer for the Java object and dispatches virtually to
		/// ConsumerUpdateManagedSurfacesSequentially.
		/// </summary>
		static void n_ConsumerUpdateManagedSurfacesSequentially (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Cardboard.ExternalSurfaceManager __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ConsumerUpdateManagedSurfacesSequentially ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='ExternalSurfaceManager']/method[@name='consumerUpdateManagedSurfacesSequentially' and count(parameter)=0]"
		[Register ("consumerUpdateManagedSurfacesSequentially", "()V", "GetConsumerUpdateManagedSurfacesSequentiallyHandler")]
		public virtual unsafe void ConsumerUpdateManagedSurfacesSequentially ()
		{
			// Method key for the no-argument, void Java method
			// consumerUpdateManagedSurfacesSequentially.
			const string __id = "consumerUpdateManagedSurfacesSequentially.()V";
			// The wrapper passes nothing extra. Any difference in behaviour from
			// ConsumerUpdateManagedSurfaces lies in the Java method it calls.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Member table shared by every wrapper in this class. It is keyed by the Java class name
		/// and the managed type, and it resolves and caches the class reference and method IDs.
		/// Being static readonly, it is built once when the type is initialised.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/vr/cardboard/ExternalSurfaceManager", typeof (global::Com.Google.VR.Cardboard.ExternalSurfaceManager));

		/// <summary>
		/// Returns the handle of the class reference held by _members. No new reference is created,
		/// so callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base-class machinery this type's member table, so that calls made through the
		/// base resolve against the right Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class bound to this managed type. The base-class logic uses it to tell
		/// this type apart from managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type paired with the Java class, for the same distinction.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor when it wraps an existing Java object. The transfer
		/// value decides whether the new peer takes over the reference it is given.
		/// </summary>
		protected ExternalSurfaceManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Delegate cache for the parameterless createExternalSurface, which returns an int.
		/// </summary>
		static Delegate cb_createExternalSurface;
#pragma warning disable 0169
		/// <summary>
		/// Builds the Func delegate on first use. Its last type argument is the int that is
		/// returned to Java.
		/// </summary>
		static Delegate GetCreateExternalSurfaceHandler ()
		{
			if (cb_createExternalSurface == null)
				cb_createExternalSurface = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_CreateExternalSurface);
			return cb_createExternalSurface;
		}

		/// <summary>
		/// The int result goes straight back to Java. A primitive return needs no reference
		/// handling.
		/// </summary>
		static int n_CreateExternalSurface (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Cardboard.ExternalSurfaceManager __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CreateExternalSurface ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='ExternalSurfaceManager']/method[@name='createExternalSurface' and count(parameter)=0]"
		[Register ("createExternalSurface", "()I", "GetCreateExternalSurfaceHandler")]
		public virtual unsafe int CreateExternalSurface ()
		{
			// "()I" means no parameters and an int return. That return type is why
			// InvokeVirtualInt32Method is used.
			const string __id = "createExternalSurface.()I";
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		/// <summary>
		/// Delegate cache for the five-parameter createExternalSurface overload.
		/// </summary>
		static Delegate cb_createExternalSurface_IILjava_lang_Runnable_Ljava_lang_Runnable_Landroid_os_Handler_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the delegate for the overload that takes two ints, two Runnables and a
		/// Handler.
		/// </summary>
		static Delegate GetCreateExternalSurface_IILjava_lang_Runnable_Ljava_lang_Runnable_Landroid_os_Handler_Handler ()
		{
			if (cb_createExternalSurface_IILjava_lang_Runnable_Ljava_lang_Runnable_Landroid_os_Handler_ == null)
				cb_createExternalSurface_IILjava_lang_Runnable_Ljava_lang_Runnable_Landroid_os_Handler_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr, IntPtr, IntPtr, int>) n_CreateExternalSurface_IILjava_lang_Runnable_Ljava_lang_Runnable_Landroid_os_Handler_);
			return cb_createExternalSurface_IILjava_lang_Runnable_Ljava_lang_Runnable_Landroid_os_Handler_;
		}

		/// <summary>
		/// The three object parameters arrive as raw JNI references and are turned into managed
		/// peers before the virtual call.
		/// </summary>
		static int n_CreateExternalSurface_IILjava_lang_Runnable_Ljava_lang_Runnable_Landroid_os_Handler_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Google.VR.Cardboard.ExternalSurfaceManager __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// For an interface type, GetObject returns the existing managed implementation when
			// there is one, or otherwise an invoker wrapping the Java Runnable. DoNotTransfer
			// leaves ownership with JNI.
			global::Java.Lang.IRunnable p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.IRunnable p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p3, JniHandleOwnership.DoNotTransfer);
			// The Handler reference is also borrowed from the JNI frame and not taken over.
			global::Android.OS.Handler p4 = global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (native_p4, JniHandleOwnership.DoNotTransfer);
			return __this.CreateExternalSurface (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='ExternalSurfaceManager']/method[@name='createExternalSurface' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.Runnable'] and parameter[4][@type='java.lang.Runnable'] and parameter[5][@type='android.os.Handler']]"
		[Register ("createExternalSurface", "(IILjava/lang/Runnable;Ljava/lang/Runnable;Landroid/os/Handler;)I", "GetCreateExternalSurface_IILjava_lang_Runnable_Ljava_lang_Runnable_Landroid_os_Handler_Handler")]
		public virtual unsafe int CreateExternalSurface (int p0, int p1, global::Java.Lang.IRunnable p2, global::Java.Lang.IRunnable p3, global::Android.OS.Handler p4)
		{
			// The descriptor lists the parameters in order: I, I, Runnable, Runnable, Handler. The
			// wrapper must fill the argument slots in the same order.
			const string __id = "createExternalSurface.(IILjava/lang/Runnable;Ljava/lang/Runnable;Landroid/os/Handler;)I";
			// Five slots, one for each descriptor parameter. The ints are stored by value and the
			// objects as handles.
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// A null becomes IntPtr.Zero, which Java sees as null. A non-null IRunnable is cast to
			// Java.Lang.Object, so an implementation not derived from it throws
			// InvalidCastException here, before any Java call.
			__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			// The Handler gets the same null-to-zero rule. Its existing handle is passed and no
			// new reference is made.
			__args [4] = new JniArgumentValue (p4 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
			// The int result comes back from Java unchanged.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for createExternalSurfaceWithNativeCallback, whose descriptor has two
		/// ints and two longs.
		/// </summary>
		static Delegate cb_createExternalSurfaceWithNativeCallback_IIJJ;
#pragma warning disable 0169
		/// <summary>
		/// Builds the Func delegate on first request. The delegate carries the two longs as 64-bit
		/// values.
		/// </summary>
		static Delegate GetCreateExternalSurfaceWithNativeCallback_IIJJHandler ()
		{
			if (cb_createExternalSurfaceWithNativeCallback_IIJJ == null)
				cb_createExternalSurfaceWithNativeCallback_IIJJ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, long, long, int>) n_CreateExternalSurfaceWithNativeCallback_IIJJ);
			return cb_createExternalSurfaceWithNativeCallback_IIJJ;
		}

		/// <summary>
		/// p2 and p3 arrive as 64-bit longs and are passed on untouched. This layer gives them no
		/// meaning.
		/// </summary>
		static int n_CreateExternalSurfaceWithNativeCallback_IIJJ (IntPtr jnienv, IntPtr native__this, int p0, int p1, long p2, long p3)
		{
			global::Com.Google.VR.Cardboard.ExternalSurfaceManager __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CreateExternalSurfaceWithNativeCallback (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='ExternalSurfaceManager']/method[@name='createExternalSurfaceWithNativeCallback' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='long'] and parameter[4][@type='long']]"
		[Register ("createExternalSurfaceWithNativeCallback", "(IIJJ)I", "GetCreateExternalSurfaceWithNativeCallback_IIJJHandler")]
		public virtual unsafe int CreateExternalSurfaceWithNativeCallback (int p0, int p1, long p2, long p3)
		{
			// In the descriptor "(IIJJ)I", J is the JNI code for long, so the last two parameters
			// are 64-bit.
			const string __id = "createExternalSurfaceWithNativeCallback.(IIJJ)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			// The longs are stored in full width, so no bits are lost between managed code and
			// Java.
			__args [2] = new JniArgumentValue (p2);
			__args [3] = new JniArgumentValue (p3);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for getSurface, which takes an int and returns a Surface.
		/// </summary>
		static Delegate cb_getSurface_I;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the delegate. Its IntPtr return carries the Surface reference back to
		/// Java.
		/// </summary>
		static Delegate GetGetSurface_IHandler ()
		{
			if (cb_getSurface_I == null)
				cb_getSurface_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetSurface_I);
			return cb_getSurface_I;
		}

		/// <summary>
		/// Java gets the managed result as a raw reference, so the body has to create one.
		/// </summary>
		static IntPtr n_GetSurface_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Google.VR.Cardboard.ExternalSurfaceManager __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference for the Java caller. The Surface peer
			// keeps its own handle, and the caller's frame frees the new one.
			return JNIEnv.ToLocalJniHandle (__this.GetSurface (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='ExternalSurfaceManager']/method[@name='getSurface' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getSurface", "(I)Landroid/view/Surface;", "GetGetSurface_IHandler")]
		public virtual unsafe global::Android.Views.Surface GetSurface (int p0)
		{
			// Method key for getSurface with one int parameter and an android.view.Surface return.
			const string __id = "getSurface.(I)Landroid/view/Surface;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// GetObject with TransferLocalRef takes over the local reference returned by Java, so
			// none is left behind. A Java null gives null.
			global::Android.Views.Surface __ret = global::Java.Lang.Object.GetObject<global::Android.Views.Surface> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for releaseExternalSurface, which takes one int.
		/// </summary>
		static Delegate cb_releaseExternalSurface_I;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the Action delegate for n_ReleaseExternalSurface_I.
		/// </summary>
		static Delegate GetReleaseExternalSurface_IHandler ()
		{
			if (cb_releaseExternalSurface_I == null)
				cb_releaseExternalSurface_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ReleaseExternalSurface_I);
			return cb_releaseExternalSurface_I;
		}

		/// <summary>
		/// Resolves the managed peer and passes the int through to the virtual
		/// ReleaseExternalSurface.
		/// </summary>
		static void n_ReleaseExternalSurface_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Google.VR.Cardboard.ExternalSurfaceManager __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReleaseExternalSurface (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='ExternalSurfaceManager']/method[@name='releaseExternalSurface' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("releaseExternalSurface", "(I)V", "GetReleaseExternalSurface_IHandler")]
		public virtual unsafe void ReleaseExternalSurface (int p0)
		{
			// "(I)V" selects the one-int, void Java method releaseExternalSurface.
			const string __id = "releaseExternalSurface.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int is stored by value in the single argument slot.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Delegate cache for the Java shutdown method.
		/// </summary>
		static Delegate cb_shutdown;
#pragma warning disable 0169
		/// <summary>
		/// Builds the shutdown delegate on first request and reuses it after that.
		/// </summary>
		static Delegate GetShutdownHandler ()
		{
			if (cb_shutdown == null)
				cb_shutdown = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Shutdown);
			return cb_shutdown;
		}

		/// <summary>
		/// Maps the Java object to its peer and calls Shutdown virtually, so managed overrides run.
		/// </summary>
		static void n_Shutdown (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Google.VR.Cardboard.ExternalSurfaceManager __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Shutdown ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='ExternalSurfaceManager']/method[@name='shutdown' and count(parameter)=0]"
		[Register ("shutdown", "()V", "GetShutdownHandler")]
		public virtual unsafe void Shutdown ()
		{
			// Method key for the no-argument, void Java method shutdown.
			const string __id = "shutdown.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='ExternalSurfaceManager']/constructor[@name='ExternalSurfaceManager' and count(parameter)=2 and parameter[1][@type='com.google.vr.cardboard.ExternalSurfaceManager.UpdateSurfaceCallback'] and parameter[2][@type='com.google.vr.cardboard.ExternalSurfaceManager.SurfaceTextureFactory']]"
		[Register (".ctor", "(Lcom/google/vr/cardboard/ExternalSurfaceManager$UpdateSurfaceCallback;Lcom/google/vr/cardboard/ExternalSurfaceManager$SurfaceTextureFactory;)V", "")]
		public unsafe ExternalSurfaceManager (global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IUpdateSurfaceCallback p0, global::Com.Google.VR.Cardboard.ExternalSurfaceManager.ISurfaceTextureFactory p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the runtime has already attached a Java object to this instance, as happens when
			// Java itself creates an instance of a managed subclass, creating another one would
			// leave two Java objects for one peer.
			if (Handle != IntPtr.Zero)
				return;

			// This descriptor chooses the Java constructor that takes an UpdateSurfaceCallback and
			// a SurfaceTextureFactory.
			const string __id = "(Lcom/google/vr/cardboard/ExternalSurfaceManager$UpdateSurfaceCallback;Lcom/google/vr/cardboard/ExternalSurfaceManager$SurfaceTextureFactory;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null callback or factory becomes a Java null. Non-null implementations must derive
			// from Java.Lang.Object, or the cast throws InvalidCastException.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// StartCreateInstance is given the runtime type, so a managed subclass gets an
			// instance of its own Java class rather than of the base class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// SetHandle takes over the local reference, with TransferLocalRef meaning the peer now
			// owns it, and registers this instance as the object's peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// FinishCreateInstance must come after SetHandle, so the peer is already registered
			// when construction is completed.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='ExternalSurfaceManager']/constructor[@name='ExternalSurfaceManager' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register (".ctor", "(J)V", "")]
		public unsafe ExternalSurfaceManager (long p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime has already attached a Java object, for the same
			// reason as the other constructor.
			if (Handle != IntPtr.Zero)
				return;

			// "(J)V" selects the Java constructor that takes a single long.
			const string __id = "(J)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The long is stored in full 64-bit width and is not interpreted here.
			__args [0] = new JniArgumentValue (p0);
			// Starts creation for the runtime type, so managed subclasses map to their own Java
			// class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// Takes over the new local reference and registers this peer before construction
			// finishes.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes the Java constructor call, using the same arguments as
			// StartCreateInstance.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Concrete Java class that implements the surface callback interface and can be subclassed
		/// from managed code. Its constructor takes two Runnables and a Handler, the same shape as
		/// the last three parameters of the five-argument CreateExternalSurface.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/vr/cardboard/ExternalSurfaceManager$AndroidHandlerCallback", DoNotGenerateAcw=true)]
		public class AndroidHandlerCallback : global::Java.Lang.Object, global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IExternalSurfaceCallback {

			/// <summary>
			/// Delegate cache for cancelPosts on this class. It is separate from the caches of
			/// other classes that have methods of the same name.
			/// </summary>
			static Delegate cb_cancelPosts;
#pragma warning disable 0169
			/// <summary>
			/// Lazily builds the wrapped delegate used when a managed subclass overrides
			/// CancelPosts.
			/// </summary>
			static Delegate GetCancelPostsHandler ()
			{
				if (cb_cancelPosts == null)
					cb_cancelPosts = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelPosts);
				return cb_cancelPosts;
			}

			/// <summary>
			/// Resolves the peer as AndroidHandlerCallback and calls CancelPosts virtually.
			/// </summary>
			static void n_CancelPosts (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.VR.Cardboard.ExternalSurfaceManager.AndroidHandlerCallback __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager.AndroidHandlerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.CancelPosts ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='ExternalSurfaceManager.AndroidHandlerCallback']/method[@name='cancelPosts' and count(parameter)=0]"
			[Register ("cancelPosts", "()V", "GetCancelPostsHandler")]
			public virtual unsafe void CancelPosts ()
			{
				// Method key for cancelPosts, resolved against this nested class's member table.
				const string __id = "cancelPosts.()V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			/// <summary>
			/// Delegate cache for onFrameAvailable on AndroidHandlerCallback.
			/// </summary>
			static Delegate cb_onFrameAvailable;
#pragma warning disable 0169
			/// <summary>
			/// Builds the onFrameAvailable delegate once and returns the cached instance on later
			/// calls.
			/// </summary>
			static Delegate GetOnFrameAvailableHandler ()
			{
				if (cb_onFrameAvailable == null)
					cb_onFrameAvailable = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnFrameAvailable);
				return cb_onFrameAvailable;
			}

			/// <summary>
			/// Java calls enter here for managed subclasses, and the call is passed on to the
			/// managed OnFrameAvailable.
			/// </summary>
			static void n_OnFrameAvailable (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.VR.Cardboard.ExternalSurfaceManager.AndroidHandlerCallback __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager.AndroidHandlerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnFrameAvailable ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='ExternalSurfaceManager.AndroidHandlerCallback']/method[@name='onFrameAvailable' and count(parameter)=0]"
			[Register ("onFrameAvailable", "()V", "GetOnFrameAvailableHandler")]
			public virtual unsafe void OnFrameAvailable ()
			{
				// Calls the Java onFrameAvailable with no arguments.
				const string __id = "onFrameAvailable.()V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			/// <summary>
			/// Delegate cache for onSurfaceAvailable on AndroidHandlerCallback.
			/// </summary>
			static Delegate cb_onSurfaceAvailable;
#pragma warning disable 0169
			/// <summary>
			/// Lazily creates the wrapped delegate for n_OnSurfaceAvailable.
			/// </summary>
			static Delegate GetOnSurfaceAvailableHandler ()
			{
				if (cb_onSurfaceAvailable == null)
					cb_onSurfaceAvailable = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSurfaceAvailable);
				return cb_onSurfaceAvailable;
			}

			/// <summary>
			/// Borrows the JNI reference to find the peer, then dispatches virtually.
			/// </summary>
			static void n_OnSurfaceAvailable (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.VR.Cardboard.ExternalSurfaceManager.AndroidHandlerCallback __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager.AndroidHandlerCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnSurfaceAvailable ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='ExternalSurfaceManager.AndroidHandlerCallback']/method[@name='onSurfaceAvailable' and count(parameter)=0]"
			[Register ("onSurfaceAvailable", "()V", "GetOnSurfaceAvailableHandler")]
			public virtual unsafe void OnSurfaceAvailable ()
			{
				// Calls the Java onSurfaceAvailable with no arguments.
				const string __id = "onSurfaceAvailable.()V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			/// <summary>
			/// Returns the handle held by this class's member table. Callers must not delete it.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='ExternalSurfaceManager.AndroidHandlerCallback']/constructor[@name='ExternalSurfaceManager.AndroidHandlerCallback' and count(parameter)=3 and parameter[1][@type='java.lang.Runnable'] and parameter[2][@type='java.lang.Runnable'] and parameter[3][@type='android.os.Handler']]"
			[Register (".ctor", "(Ljava/lang/Runnable;Ljava/lang/Runnable;Landroid/os/Handler;)V", "")]
			public unsafe AndroidHandlerCallback (global::Java.Lang.IRunnable p0, global::Java.Lang.IRunnable p1, global::Android.OS.Handler p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Returns early when the runtime has already bound a Java object during
				// activation, so no second instance is created.
				if (Handle != IntPtr.Zero)
					return;

				// Descriptor of the Java constructor taking Runnable, Runnable, Handler, in that
				// order.
				const string __id = "(Ljava/lang/Runnable;Ljava/lang/Runnable;Landroid/os/Handler;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Each argument becomes a Java null when null. Otherwise it must be a
				// Java.Lang.Object for the cast to succeed.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Uses the runtime type, so a managed subclass creates its own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The peer takes over the new reference before the Java construction completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Finishes the Java constructor call after the handle is registered.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}

			/// <summary>
			/// Declared after the members that use it. That is fine because they read it only when
			/// called, after static initialisation of the type has run.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/vr/cardboard/ExternalSurfaceManager$AndroidHandlerCallback", typeof (global::Com.Google.VR.Cardboard.ExternalSurfaceManager.AndroidHandlerCallback));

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
			/// Wraps an existing Java AndroidHandlerCallback. The transfer value controls who owns
			/// the reference.
			/// </summary>
			protected AndroidHandlerCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{}
		}
		/// <summary>
		/// Peer type for the Java ExternalSurface class. No methods are bound, and its only
		/// constructor is protected, so instances come from the runtime wrapping Java references.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/vr/cardboard/ExternalSurfaceManager$ExternalSurface", DoNotGenerateAcw=true)]
		public class ExternalSurface : global::Java.Lang.Object
		{
			/// <summary>
			/// Member table for ExternalSurface, used here only for class lookup.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/vr/cardboard/ExternalSurfaceManager$ExternalSurface", typeof (global::Com.Google.VR.Cardboard.ExternalSurfaceManager.ExternalSurface));

			/// <summary>
			/// Handle of the class reference held by _members, not a new reference.
			/// </summary>
			internal static IntPtr class_ref {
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
			/// The only constructor. It adopts an existing Java reference according to transfer.
			/// </summary>
			protected ExternalSurface (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		[global::Android.Runtime.Register ("com/google/vr/cardboard/ExternalSurfaceManager$ExternalSurfaceCallback", DoNotGenerateAcw=true)]
		internal class IExternalSurfaceCallbackInvoker : global::Java.Lang.Object, global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IExternalSurfaceCallback {
			/// <summary>
			/// Member table for the Java interface itself. Validate uses its class reference for
			/// the instance-of check.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/vr/cardboard/ExternalSurfaceManager$ExternalSurfaceCallback", typeof (global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IExternalSurfaceCallbackInvoker));

			/// <summary>
			/// Per-instance global reference to the wrapped object's actual class, not to the
			/// interface. Method IDs are resolved against it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// The interface class reference, used only by Validate to check that a handle
			/// implements the interface.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the per-instance class reference, which is zero once the invoker has been
			/// disposed.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Hides the inherited static GetObject and returns the interface type. The runtime may
			/// hand back an existing managed implementation instead of a new invoker.
			/// </summary>
			public static new global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IExternalSurfaceCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IExternalSurfaceCallback> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor's argument list, so a handle whose object does not
			/// implement the interface throws InvalidCastException before the base constructor
			/// takes it. The message includes the object's actual class name.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.vr.cardboard.ExternalSurfaceManager.ExternalSurfaceCallback"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference that the constructor created. Resetting it to zero
			/// keeps a second Dispose from deleting it again, and the base then releases the object
			/// handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Static delegate cache shared by all invokers of this interface, used when managed
			/// classes implement it.
			/// </summary>
			static Delegate cb_cancelPosts;
			/// <summary>
			/// Per-instance method ID, looked up against class_ref on the first CancelPosts call.
			/// </summary>
			IntPtr id_cancelPosts;

			static Delegate cb_onFrameAvailable;
			/// <summary>
			/// Per-instance method ID for onFrameAvailable, zero until first used.
			/// </summary>
			IntPtr id_onFrameAvailable;

			static Delegate cb_onSurfaceAvailable;
			/// <summary>
			/// Per-instance method ID for onSurfaceAvailable, zero until first used.
			/// </summary>
			IntPtr id_onSurfaceAvailable;

			/// <summary>
			/// GetObjectClass returns a local reference that is only valid in the current JNI
			/// frame. Promoting it to a global reference lets the cached class outlive the frame,
			/// and the local copy is then freed.
			/// </summary>
			public IExternalSurfaceCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// The interface's Register attribute names this getter through its connector string.
			/// The runtime uses it when a managed class implements IExternalSurfaceCallback.
			/// </summary>
			static Delegate GetCancelPostsHandler ()
			{
				if (cb_cancelPosts == null)
					cb_cancelPosts = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelPosts);
				return cb_cancelPosts;
			}

			/// <summary>
			/// Resolves the peer as the interface type, so the call reaches whichever managed class
			/// implements it.
			/// </summary>
			static void n_CancelPosts (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IExternalSurfaceCallback __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IExternalSurfaceCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.CancelPosts ();
			}

			public void CancelPosts ()
			{
				// The method ID is looked up once per invoker and cached. It stays valid because
				// the global class_ref keeps the class loaded.
				if (id_cancelPosts == IntPtr.Zero)
					id_cancelPosts = JNIEnv.GetMethodID (class_ref, "cancelPosts", "()V");
				// A virtual JNI call, so Java dispatch picks the wrapped object's own cancelPosts.
				JNIEnv.CallVoidMethod  (Handle, id_cancelPosts);
			}

			/// <summary>
			/// Builds the interface-level onFrameAvailable delegate on first request.
			/// </summary>
			static Delegate GetOnFrameAvailableHandler ()
			{
				if (cb_onFrameAvailable == null)
					cb_onFrameAvailable = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnFrameAvailable);
				return cb_onFrameAvailable;
			}

			/// <summary>
			/// Dispatches to the managed implementer of the interface, found through the borrowed
			/// reference.
			/// </summary>
			static void n_OnFrameAvailable (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IExternalSurfaceCallback __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IExternalSurfaceCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnFrameAvailable ();
			}

			public void OnFrameAvailable ()
			{
				// Resolves the onFrameAvailable ID against the object's own class on first use,
				// then reuses it.
				if (id_onFrameAvailable == IntPtr.Zero)
					id_onFrameAvailable = JNIEnv.GetMethodID (class_ref, "onFrameAvailable", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_onFrameAvailable);
			}

			/// <summary>
			/// Lazily creates the delegate used for managed implementers of onSurfaceAvailable.
			/// </summary>
			static Delegate GetOnSurfaceAvailableHandler ()
			{
				if (cb_onSurfaceAvailable == null)
					cb_onSurfaceAvailable = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSurfaceAvailable);
				return cb_onSurfaceAvailable;
			}

			/// <summary>
			/// Finds the managed implementer and calls OnSurfaceAvailable on it.
			/// </summary>
			static void n_OnSurfaceAvailable (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IExternalSurfaceCallback __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IExternalSurfaceCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnSurfaceAvailable ();
			}

			public void OnSurfaceAvailable ()
			{
				// Caches the method ID for onSurfaceAvailable for the life of this invoker.
				if (id_onSurfaceAvailable == IntPtr.Zero)
					id_onSurfaceAvailable = JNIEnv.GetMethodID (class_ref, "onSurfaceAvailable", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_onSurfaceAvailable);
			}

		}

		/// <summary>
		/// Wraps Java objects implementing ExternalSurfaceConsumer in the same way as the callback
		/// invoker. It defines no forwarding methods beyond the common lifecycle members.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/vr/cardboard/ExternalSurfaceManager$ExternalSurfaceConsumer", DoNotGenerateAcw=true)]
		internal class IExternalSurfaceConsumerInvoker : global::Java.Lang.Object, global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IExternalSurfaceConsumer {
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/vr/cardboard/ExternalSurfaceManager$ExternalSurfaceConsumer", typeof (global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IExternalSurfaceConsumerInvoker));

			/// <summary>
			/// Global reference to the wrapped object's class. It is created in the constructor and
			/// freed in Dispose.
			/// </summary>
			IntPtr class_ref;

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static new global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IExternalSurfaceConsumer GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IExternalSurfaceConsumer> (handle, transfer);
			}

			/// <summary>
			/// Rejects handles whose object is not an ExternalSurfaceConsumer, before the base
			/// constructor takes ownership.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.vr.cardboard.ExternalSurfaceManager.ExternalSurfaceConsumer"));
				return handle;
			}

			/// <summary>
			/// Deletes the class reference once and resets it to zero, so repeated disposal does no
			/// double delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the object's class to a global reference and frees the local one, as the
			/// other invokers do.
			/// </summary>
			public IExternalSurfaceConsumerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

		}

		/// <summary>
		/// Peer type for the Java ExternalSurfaceData class. It has no bound members, and its
		/// protected constructor only wraps existing Java references.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/vr/cardboard/ExternalSurfaceManager$ExternalSurfaceData", DoNotGenerateAcw=true)]
		public class ExternalSurfaceData : global::Java.Lang.Object
		{
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/vr/cardboard/ExternalSurfaceManager$ExternalSurfaceData", typeof (global::Com.Google.VR.Cardboard.ExternalSurfaceManager.ExternalSurfaceData));

			internal static IntPtr class_ref {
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
			/// Adopts an existing Java ExternalSurfaceData reference according to transfer.
			/// </summary>
			protected ExternalSurfaceData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}

		/// <summary>
		/// Concrete Java callback class whose constructor takes two longs, the same shape as the
		/// last two parameters of CreateExternalSurfaceWithNativeCallback. Managed subclasses can
		/// override its three callbacks.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/vr/cardboard/ExternalSurfaceManager$NativeCallback", DoNotGenerateAcw=true)]
		public class NativeCallback : global::Java.Lang.Object, global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IExternalSurfaceCallback {

			/// <summary>
			/// Delegate cache for NativeCallback.cancelPosts, separate from the caches of the other
			/// callback classes.
			/// </summary>
			static Delegate cb_cancelPosts;
#pragma warning disable 0169
			static Delegate GetCancelPostsHandler ()
			{
				if (cb_cancelPosts == null)
					cb_cancelPosts = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelPosts);
				return cb_cancelPosts;
			}

			/// <summary>
			/// Resolves the peer as NativeCallback and dispatches CancelPosts virtually.
			/// </summary>
			static void n_CancelPosts (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.VR.Cardboard.ExternalSurfaceManager.NativeCallback __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager.NativeCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.CancelPosts ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='ExternalSurfaceManager.NativeCallback']/method[@name='cancelPosts' and count(parameter)=0]"
			[Register ("cancelPosts", "()V", "GetCancelPostsHandler")]
			public virtual unsafe void CancelPosts ()
			{
				// Forwards cancelPosts to Java through NativeCallback's own member table.
				const string __id = "cancelPosts.()V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			static Delegate cb_onFrameAvailable;
#pragma warning disable 0169
			static Delegate GetOnFrameAvailableHandler ()
			{
				if (cb_onFrameAvailable == null)
					cb_onFrameAvailable = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnFrameAvailable);
				return cb_onFrameAvailable;
			}

			/// <summary>
			/// Entry point for Java calls on managed subclasses. It forwards to the managed
			/// OnFrameAvailable.
			/// </summary>
			static void n_OnFrameAvailable (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.VR.Cardboard.ExternalSurfaceManager.NativeCallback __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager.NativeCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnFrameAvailable ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='ExternalSurfaceManager.NativeCallback']/method[@name='onFrameAvailable' and count(parameter)=0]"
			[Register ("onFrameAvailable", "()V", "GetOnFrameAvailableHandler")]
			public virtual unsafe void OnFrameAvailable ()
			{
				const string __id = "onFrameAvailable.()V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			static Delegate cb_onSurfaceAvailable;
#pragma warning disable 0169
			static Delegate GetOnSurfaceAvailableHandler ()
			{
				if (cb_onSurfaceAvailable == null)
					cb_onSurfaceAvailable = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnSurfaceAvailable);
				return cb_onSurfaceAvailable;
			}

			/// <summary>
			/// Finds the peer and calls OnSurfaceAvailable virtually.
			/// </summary>
			static void n_OnSurfaceAvailable (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Google.VR.Cardboard.ExternalSurfaceManager.NativeCallback __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager.NativeCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnSurfaceAvailable ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='ExternalSurfaceManager.NativeCallback']/method[@name='onSurfaceAvailable' and count(parameter)=0]"
			[Register ("onSurfaceAvailable", "()V", "GetOnSurfaceAvailableHandler")]
			public virtual unsafe void OnSurfaceAvailable ()
			{
				const string __id = "onSurfaceAvailable.()V";
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.vr.cardboard']/class[@name='ExternalSurfaceManager.NativeCallback']/constructor[@name='ExternalSurfaceManager.NativeCallback' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
			[Register (".ctor", "(JJ)V", "")]
			public unsafe NativeCallback (long p0, long p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips Java creation when activation has already attached a Java object to this
				// instance.
				if (Handle != IntPtr.Zero)
					return;

				// "(JJ)V" selects the Java constructor taking two longs.
				const string __id = "(JJ)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Both longs are passed in full 64-bit width and are not interpreted here.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// Creates the Java object for the runtime type, so subclasses get their own Java
				// class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Takes over the local reference and registers the peer before construction
				// finishes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}

			/// <summary>
			/// Member table for NativeCallback. It is initialised with the type, before any of the
			/// members above can run.
			/// </summary>
			internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/vr/cardboard/ExternalSurfaceManager$NativeCallback", typeof (global::Com.Google.VR.Cardboard.ExternalSurfaceManager.NativeCallback));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected NativeCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{}
		}

		/// <summary>
		/// Wraps a Java SurfaceTextureFactory that has no managed implementation and forwards
		/// createSurfaceTexture to it.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/vr/cardboard/ExternalSurfaceManager$SurfaceTextureFactory", DoNotGenerateAcw=true)]
		internal class ISurfaceTextureFactoryInvoker : global::Java.Lang.Object, global::Com.Google.VR.Cardboard.ExternalSurfaceManager.ISurfaceTextureFactory {
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/vr/cardboard/ExternalSurfaceManager$SurfaceTextureFactory", typeof (global::Com.Google.VR.Cardboard.ExternalSurfaceManager.ISurfaceTextureFactoryInvoker));

			IntPtr class_ref;

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static new global::Com.Google.VR.Cardboard.ExternalSurfaceManager.ISurfaceTextureFactory GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager.ISurfaceTextureFactory> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException naming the actual class when the object is not a
			/// SurfaceTextureFactory, before the base constructor runs.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.vr.cardboard.ExternalSurfaceManager.SurfaceTextureFactory"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Static delegate cache for managed implementers of createSurfaceTexture.
			/// </summary>
			static Delegate cb_createSurfaceTexture_I;

			public ISurfaceTextureFactoryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate GetCreateSurfaceTexture_IHandler ()
			{
				if (cb_createSurfaceTexture_I == null)
					cb_createSurfaceTexture_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_CreateSurfaceTexture_I);
				return cb_createSurfaceTexture_I;
			}

			/// <summary>
			/// Called by Java on a managed implementer. The returned SurfaceTexture is turned into
			/// a new local reference that the Java caller owns.
			/// </summary>
			static IntPtr n_CreateSurfaceTexture_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Google.VR.Cardboard.ExternalSurfaceManager.ISurfaceTextureFactory __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager.ISurfaceTextureFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.CreateSurfaceTexture (p0));
			}

			IntPtr id_createSurfaceTexture_I;
			/// <summary>
			/// Uses the older JNIEnv API with JValue arguments instead of the member table. The
			/// method ID is cached per instance.
			/// </summary>
			public unsafe global::Android.Graphics.SurfaceTexture CreateSurfaceTexture (int p0)
			{
				// Looks up the method ID on the object's own class the first time and reuses it
				// after that.
				if (id_createSurfaceTexture_I == IntPtr.Zero)
					id_createSurfaceTexture_I = JNIEnv.GetMethodID (class_ref, "createSurfaceTexture", "(I)Landroid/graphics/SurfaceTexture;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// TransferLocalRef lets the managed SurfaceTexture take over the reference that
				// Java returned.
				global::Android.Graphics.SurfaceTexture __ret = global::Java.Lang.Object.GetObject<global::Android.Graphics.SurfaceTexture> (JNIEnv.CallObjectMethod  (Handle, id_createSurfaceTexture_I, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}

		}

		/// <summary>
		/// Wraps a Java UpdateSurfaceCallback that has no managed implementation and forwards
		/// updateSurface to it.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/vr/cardboard/ExternalSurfaceManager$UpdateSurfaceCallback", DoNotGenerateAcw=true)]
		internal class IUpdateSurfaceCallbackInvoker : global::Java.Lang.Object, global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IUpdateSurfaceCallback {
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/google/vr/cardboard/ExternalSurfaceManager$UpdateSurfaceCallback", typeof (global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IUpdateSurfaceCallbackInvoker));

			IntPtr class_ref;

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			public static new global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IUpdateSurfaceCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IUpdateSurfaceCallback> (handle, transfer);
			}

			/// <summary>
			/// Checks that the handle's object implements UpdateSurfaceCallback, and throws
			/// InvalidCastException otherwise.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.vr.cardboard.ExternalSurfaceManager.UpdateSurfaceCallback"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Static delegate cache for managed implementers of updateSurface.
			/// </summary>
			static Delegate cb_updateSurface_IIJarrayF;

			public IUpdateSurfaceCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate GetUpdateSurface_IIJarrayFHandler ()
			{
				if (cb_updateSurface_IIJarrayF == null)
					cb_updateSurface_IIJarrayF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, long, IntPtr>) n_UpdateSurface_IIJarrayF);
				return cb_updateSurface_IIJarrayF;
			}

			/// <summary>
			/// Java calls this on a managed implementer. The float array is copied in, the managed
			/// method runs, and the elements are copied back to the Java array.
			/// </summary>
			static void n_UpdateSurface_IIJarrayF (IntPtr jnienv, IntPtr native__this, int p0, int p1, long p2, IntPtr native_p3)
			{
				global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IUpdateSurfaceCallback __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Cardboard.ExternalSurfaceManager.IUpdateSurfaceCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// GetArray copies the Java float array into a new managed array, so the managed
				// method works on a copy.
				float[] p3 = (float[]) JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (float));
				__this.UpdateSurface (p0, p1, p2, p3);
				// The write-back makes changes visible to Java. For example, if the implementer
				// sets p3[0] to 1f, the Java caller reads 1f after the return. With a null array
				// no copy is made.
				if (p3 != null)
					JNIEnv.CopyArray (p3, native_p3);
			}

			IntPtr id_updateSurface_IIJarrayF;
			/// <summary>
			/// Forwards to Java's updateSurface. Because Java works on a copy, p3 is copied out
			/// before the call and back afterwards.
			/// </summary>
			public unsafe void UpdateSurface (int p0, int p1, long p2, float[] p3)
			{
				if (id_updateSurface_IIJarrayF == IntPtr.Zero)
					id_updateSurface_IIJarrayF = JNIEnv.GetMethodID (class_ref, "updateSurface", "(IIJ[F)V");
				// NewArray copies the managed floats into a new Java array held as a local
				// reference.
				IntPtr native_p3 = JNIEnv.NewArray (p3);
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// In the descriptor "(IIJ[F)V", [F means float array, and this slot carries the
				// Java array reference.
				__args [3] = new JValue (native_p3);
				JNIEnv.CallVoidMethod (Handle, id_updateSurface_IIJarrayF, __args);
				// After the call, any values Java wrote into the array are copied back into p3,
				// and the local reference is freed.
				if (p3 != null) {
					JNIEnv.CopyArray (native_p3, p3);
					JNIEnv.DeleteLocalRef (native_p3);
				}
			}

		}

		/// <summary>
		/// The third Register argument names the invoker type the runtime uses to wrap Java
		/// implementations of this interface.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/vr/cardboard/ExternalSurfaceManager$ExternalSurfaceCallback", "", "Com.Google.VR.Cardboard.ExternalSurfaceManager/IExternalSurfaceCallbackInvoker")]
		public interface IExternalSurfaceCallback : global::Android.Runtime.IJavaObject, IDisposable {
			/// <summary>
			/// The connector string after the descriptor names the handler getter and the type that
			/// holds it. The runtime uses these when a managed class implements this interface.
			/// </summary>
			[global::Android.Runtime.Register ("cancelPosts", "()V", "GetCancelPostsHandler:Com.Google.VR.Cardboard.ExternalSurfaceManager/IExternalSurfaceCallbackInvoker, Lip.Player.Android.GvrBinding")]
			void CancelPosts ();

			[global::Android.Runtime.Register ("onFrameAvailable", "()V", "GetOnFrameAvailableHandler:Com.Google.VR.Cardboard.ExternalSurfaceManager/IExternalSurfaceCallbackInvoker, Lip.Player.Android.GvrBinding")]
			void OnFrameAvailable ();

			[global::Android.Runtime.Register ("onSurfaceAvailable", "()V", "GetOnSurfaceAvailableHandler:Com.Google.VR.Cardboard.ExternalSurfaceManager/IExternalSurfaceCallbackInvoker, Lip.Player.Android.GvrBinding")]
			void OnSurfaceAvailable ();

		}

		/// <summary>
		/// Managed view of the Java SurfaceTextureFactory interface. Java-only implementations are
		/// wrapped by ISurfaceTextureFactoryInvoker.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/vr/cardboard/ExternalSurfaceManager$SurfaceTextureFactory", "", "Com.Google.VR.Cardboard.ExternalSurfaceManager/ISurfaceTextureFactoryInvoker")]
		public interface ISurfaceTextureFactory : global::Android.Runtime.IJavaObject, IDisposable {

			/// <summary>
			/// The descriptor "(I)Landroid/graphics/SurfaceTexture;" means one int parameter and a
			/// SurfaceTexture return.
			/// </summary>
			[global::Android.Runtime.Register ("createSurfaceTexture", "(I)Landroid/graphics/SurfaceTexture;", "GetCreateSurfaceTexture_IHandler:Com.Google.VR.Cardboard.ExternalSurfaceManager/ISurfaceTextureFactoryInvoker, Lip.Player.Android.GvrBinding")]
			global::Android.Graphics.SurfaceTexture CreateSurfaceTexture (int p0);

		}

		/// <summary>
		/// Managed view of the Java UpdateSurfaceCallback interface. Its Register attribute points
		/// Java-only implementations to IUpdateSurfaceCallbackInvoker.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/vr/cardboard/ExternalSurfaceManager$UpdateSurfaceCallback", "", "Com.Google.VR.Cardboard.ExternalSurfaceManager/IUpdateSurfaceCallbackInvoker")]
		public interface IUpdateSurfaceCallback : global::Android.Runtime.IJavaObject, IDisposable {

			/// <summary>
			/// The descriptor is int, int, long, float array, returning void. Changes an
			/// implementer makes to p3 are copied back to the Java caller.
			/// </summary>
			[global::Android.Runtime.Register ("updateSurface", "(IIJ[F)V", "GetUpdateSurface_IIJarrayFHandler:Com.Google.VR.Cardboard.ExternalSurfaceManager/IUpdateSurfaceCallbackInvoker, Lip.Player.Android.GvrBinding")]
			void UpdateSurface (int p0, int p1, long p2, float[] p3);

		}
	}
}
