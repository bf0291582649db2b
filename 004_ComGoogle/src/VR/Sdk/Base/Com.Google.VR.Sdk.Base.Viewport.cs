/*
 * Wraps a Java Viewport object so managed code can use it through JNI. The int fields x, y, width
 * and height are read and written directly on the Java instance, with no managed copy kept. Method
 * calls go to Java as virtual calls, using ids resolved through the shared _members table. In the
 * other direction, each Get...Handler builds and caches a delegate that lets Java call an n_
 * method. That n_ method finds the managed peer and calls the same virtual method, so a managed
 * override runs whichever side makes the call.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Google.VR.Sdk.Base {
    [global::Android.Runtime.Register ("com/google/vr/sdk/base/Viewport", DoNotGenerateAcw=true)]
    public class Viewport : global::Java.Lang.Object {
        /// <summary>
        /// One table per type, keyed by the Java class name and tied to this managed type; every
        /// field and method lookup below goes through it.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/vr/sdk/base/Viewport", typeof (Viewport));

        internal static IntPtr class_ref {
            get {
                // Returns the JNI class handle held by _members, so it is the same handle on every
                // call.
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
        /// Wraps an existing Java reference instead of creating one; transfer says whether this
        /// wrapper takes ownership of that reference.
        /// </summary>
        protected Viewport (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "()V", "")]
        public unsafe Viewport ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // A non-zero handle means a Java object is already bound to this wrapper, so returning
            // here avoids creating a second Java instance.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // Passes the runtime type rather than Viewport so that a managed subclass is the type
            // registered for the new object.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
            // The returned local reference becomes this wrapper's handle before
            // FinishCreateInstance runs, so the peer is bound when construction completes with the
            // same "()V" signature.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='Viewport']/field[@name='x']"
        [Register ("x")]
        public int X {
            get {
                return _members.InstanceFields.GetInt32Value ("x.I", this);
            }
            set {
                _members.InstanceFields.SetValue ("x.I", this, value);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='Viewport']/field[@name='y']"
        [Register ("y")]
        public int Y {
            get {
                return _members.InstanceFields.GetInt32Value ("y.I", this);
            }
            set {
                _members.InstanceFields.SetValue ("y.I", this, value);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='Viewport']/field[@name='width']"
        [Register ("width")]
        public int Width {
            get {
                return _members.InstanceFields.GetInt32Value ("width.I", this);
            }
            set {
                _members.InstanceFields.SetValue ("width.I", this, value);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='com.google.vr.sdk.base']/class[@name='Viewport']/field[@name='height']"
        [Register ("height")]
        public int Height {
            get {
                return _members.InstanceFields.GetInt32Value ("height.I", this);
            }
            set {
                _members.InstanceFields.SetValue ("height.I", this, value);
            }
        }

        [global::Android.Runtime.Register ("getAsArray", "([II)V", "GetGetAsArray_arrayIIHandler")]
        public virtual unsafe void GetAsArray (int[] p0, int p1)
        {
            // Copies p0 into a new Java int array, because Java cannot write into managed memory
            // directly.
            IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
            try {
                // The argument order matches the signature ([II)V: the array first, then the int.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_p0);
                __args [1] = new JniArgumentValue (p1);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("getAsArray.([II)V", this, __args);
            } finally {
                // Java-side writes reach p0 only through this copy back, and the local reference
                // is released only in this branch.
                if (p0 != null) {
                    global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
                }
            }
        }

        [global::Android.Runtime.Register ("setGLScissor", "()V", "GetSetGLScissorHandler")]
        public virtual unsafe void SetGLScissor ()
        {
            // The signature ()V takes no arguments, so no argument buffer is passed.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setGLScissor.()V", this, null);
        }

        [global::Android.Runtime.Register ("setGLViewport", "()V", "GetSetGLViewportHandler")]
        public virtual unsafe void SetGLViewport ()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setGLViewport.()V", this, null);
        }

        [global::Android.Runtime.Register ("setViewport", "(IIII)V", "GetSetViewport_IIIIHandler")]
        public virtual unsafe void SetViewport (int p0, int p1, int p2, int p3)
        {
            // The four ints are passed in parameter order, as the signature (IIII)V requires.
            JniArgumentValue* __args = stackalloc JniArgumentValue [4];
            __args [0] = new JniArgumentValue (p0);
            __args [1] = new JniArgumentValue (p1);
            __args [2] = new JniArgumentValue (p2);
            __args [3] = new JniArgumentValue (p3);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setViewport.(IIII)V", this, __args);
        }

        /// <summary>
        /// Stays null until the handler is first requested and is reused after that.
        /// </summary>
        static Delegate? cb_getAsArray_arrayII;
#pragma warning disable 0169
        /// <summary>
        /// The runtime finds this method by the name given as the third Register argument on
        /// GetAsArray.
        /// </summary>
        static Delegate GetGetAsArray_arrayIIHandler ()
        {
            if (cb_getAsArray_arrayII == null)
                cb_getAsArray_arrayII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_GetAsArray_arrayII);
            return cb_getAsArray_arrayII;
        }

        static void n_GetAsArray_arrayII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            // DoNotTransfer is used because the reference belongs to the JNI caller and must not
            // be released by the peer lookup.
            global::Com.Google.VR.Sdk.Base.Viewport __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Viewport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Java's array is copied into a new managed array. After the call, its contents are
            // copied back so that changes made by a managed override reach the Java caller.
            int[] p0 = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (int));
            __this.GetAsArray (p0, p1);
            if (p0 != null)
                global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
        }

        static Delegate? cb_setGLScissor;
        /// <summary>
        /// Same caching pattern as GetGetAsArray_arrayIIHandler, tied to SetGLScissor by its
        /// Register name.
        /// </summary>
        static Delegate GetSetGLScissorHandler ()
        {
            if (cb_setGLScissor == null)
                cb_setGLScissor = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetGLScissor);
            return cb_setGLScissor;
        }

        static void n_SetGLScissor (IntPtr jnienv, IntPtr native__this)
        {
            // The peer is found without taking ownership of the caller's reference, and then the
            // virtual call runs any override.
            global::Com.Google.VR.Sdk.Base.Viewport __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Viewport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetGLScissor ();
        }

        static Delegate? cb_setGLViewport;
        static Delegate GetSetGLViewportHandler ()
        {
            if (cb_setGLViewport == null)
                cb_setGLViewport = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SetGLViewport);
            return cb_setGLViewport;
        }

        static void n_SetGLViewport (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Google.VR.Sdk.Base.Viewport __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Viewport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetGLViewport ();
        }

        static Delegate? cb_setViewport_IIII;
        static Delegate GetSetViewport_IIIIHandler ()
        {
            if (cb_setViewport_IIII == null)
                cb_setViewport_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int, int>) n_SetViewport_IIII);
            return cb_setViewport_IIII;
        }

        /// <summary>
        /// The four ints arrive already unmarshalled and are passed through unchanged.
        /// </summary>
        static void n_SetViewport_IIII (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3)
        {
            global::Com.Google.VR.Sdk.Base.Viewport __this = global::Java.Lang.Object.GetObject<global::Com.Google.VR.Sdk.Base.Viewport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetViewport (p0, p1, p2, p3);
        }

    }
}
