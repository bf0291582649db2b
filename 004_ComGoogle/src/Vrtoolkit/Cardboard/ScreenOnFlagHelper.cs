/*
 * Wraps a Java sensor-listener class, whose constructor takes an Activity, in a managed peer. Each
 * of the five public methods builds a JNI argument block and calls its Java method through the
 * static _members table, keyed by Java name plus JNI signature. Calls in the other direction, from
 * Java into a managed subclass, land in the matching n_ method. That method is reached through a
 * delegate that its connector builds once and caches. Every instance shares _members, which must
 * exist before any call or construction.
 */
using System;
using Android.Runtime;

namespace Com.Google.Vrtoolkit.Cardboard
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.google.vrtoolkit.cardboard']/class[@name='ScreenOnFlagHelper']"
    [global::Android.Runtime.Register("com/google/vrtoolkit/cardboard/ScreenOnFlagHelper", DoNotGenerateAcw = true)]
    public class ScreenOnFlagHelper : global::Java.Lang.Object, global::Android.Hardware.ISensorEventListener
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.vrtoolkit.cardboard']/class[@name='ScreenOnFlagHelper']/method[@name='onAccuracyChanged' and count(parameter)=2 and parameter[1][@type='android.hardware.Sensor'] and parameter[2][@type='int']]"
        [Register("onAccuracyChanged", "(Landroid/hardware/Sensor;I)V", "GetOnAccuracyChanged_Landroid_hardware_Sensor_IHandler")]
        public virtual unsafe void OnAccuracyChanged(global::Android.Hardware.Sensor? p0, [global::Android.Runtime.GeneratedEnum] global::Android.Hardware.SensorStatus p1)
        {
            // Lookup key for _members: the Java name, a dot, then the JNI signature, here a Sensor
            // object and an int returning void.
            const string __id = "onAccuracyChanged.(Landroid/hardware/Sensor;I)V";

            try
            {
                // The block lives on the stack for this call only, and its length must match the
                // parameter count in the signature.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[2];
                // A null sensor is sent as IntPtr.Zero, which JNI treats as a Java null. Otherwise
                // the peer's existing handle is passed.
                __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                __args[1] = new global::Java.Interop.JniArgumentValue((int)p1);
                // Finds the Java method ID stored under __id and invokes it on this object's Java
                // instance.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
            }
        }
        /// <summary>
        /// Caches the wrapped callback; because the reference is static, the delegate stays
        /// reachable while Java can still call it.
        /// </summary>
        private static Delegate cb_onAccuracyChanged_Landroid_hardware_Sensor_I;
#pragma warning disable 0169
        /// <summary>
        /// This is the connector named in the Register attribute. The runtime asks it for the
        /// native implementation it binds when a managed subclass overrides this method, and the
        /// delegate is built on the first call and reused after.
        /// </summary>
        static Delegate GetOnAccuracyChanged_Landroid_hardware_Sensor_IHandler()
        {
            if (cb_onAccuracyChanged_Landroid_hardware_Sensor_I == null)
                cb_onAccuracyChanged_Landroid_hardware_Sensor_I = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, int>)n_OnAccuracyChanged_Landroid_hardware_Sensor_I);
            return cb_onAccuracyChanged_Landroid_hardware_Sensor_I;
        }

        /// <summary>
        /// Entry point from Java: turns the raw JNI handles back into managed objects and calls the
        /// virtual method, so a managed override receives the call.
        /// </summary>
        static void n_OnAccuracyChanged_Landroid_hardware_Sensor_I(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            // DoNotTransfer leaves the references owned by the calling JNI frame, so the peer must
            // not release them.
            var __this = global::Java.Lang.Object.GetObject<Com.Google.Vrtoolkit.Cardboard.ScreenOnFlagHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var p0 = global::Java.Lang.Object.GetObject<global::Android.Hardware.Sensor>(native_p0, JniHandleOwnership.DoNotTransfer);
            // Casting an int to an enum checks no range, so values the enum does not name pass
            // through unchanged.
            var sensorstatus = (global::Android.Hardware.SensorStatus)p1;
            __this.OnAccuracyChanged(p0, sensorstatus);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.vrtoolkit.cardboard']/class[@name='ScreenOnFlagHelper']/method[@name='onSensorChanged' and count(parameter)=1 and parameter[1][@type='android.hardware.SensorEvent']]"
        [Register("onSensorChanged", "(Landroid/hardware/SensorEvent;)V", "GetOnSensorChanged_Landroid_hardware_SensorEvent_Handler")]
        public virtual unsafe void OnSensorChanged(global::Android.Hardware.SensorEvent? p0)
        {
            // Key for onSensorChanged: one SensorEvent object, returning void.
            const string __id = "onSensorChanged.(Landroid/hardware/SensorEvent;)V";

            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // Same null-to-IntPtr.Zero rule as in OnAccuracyChanged.
                __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
            }
        }
        private static Delegate cb_onSensorChanged_Landroid_hardware_SensorEvent_;
#pragma warning disable 0169
        /// <summary>
        /// Same lazy, cached delegate as for onAccuracyChanged, but the native signature has only
        /// one object argument after the receiver.
        /// </summary>
        static Delegate GetOnSensorChanged_Landroid_hardware_SensorEvent_Handler()
        {
            if (cb_onSensorChanged_Landroid_hardware_SensorEvent_ == null)
                cb_onSensorChanged_Landroid_hardware_SensorEvent_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnSensorChanged_Landroid_hardware_SensorEvent_);
            return cb_onSensorChanged_Landroid_hardware_SensorEvent_;
        }

        static void n_OnSensorChanged_Landroid_hardware_SensorEvent_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Google.Vrtoolkit.Cardboard.ScreenOnFlagHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A zero native_p0 gives a null event, which is forwarded as it is.
            var p0 = global::Java.Lang.Object.GetObject<global::Android.Hardware.SensorEvent>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnSensorChanged(p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.vrtoolkit.cardboard']/class[@name='ScreenOnFlagHelper']/method[@name='setScreenAlwaysOn' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [Register("setScreenAlwaysOn", "(Z)V", "GetSetScreenAlwaysOn_ZHandler")]
        public virtual unsafe void SetScreenAlwaysOn(bool p0)
        {
            // Key for setScreenAlwaysOn: one boolean, written Z in the signature, returning void.
            const string __id = "setScreenAlwaysOn.(Z)V";

            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // The managed bool is stored as a JNI boolean, matching the Z.
                __args[0] = new global::Java.Interop.JniArgumentValue(p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
            }
        }
        private static Delegate cb_setScreenAlwaysOn_Z;
#pragma warning disable 0169
        /// <summary>
        /// Connector for setScreenAlwaysOn; its delegate type carries the bool directly after the
        /// two handles.
        /// </summary>
        static Delegate GetSetScreenAlwaysOn_ZHandler()
        {
            if (cb_setScreenAlwaysOn_Z == null)
                cb_setScreenAlwaysOn_Z = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, bool>)n_SetScreenAlwaysOn_Z);
            return cb_setScreenAlwaysOn_Z;
        }

        /// <summary>
        /// The bool arrives already converted, so it is forwarded with no further step.
        /// </summary>
        static void n_SetScreenAlwaysOn_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Google.Vrtoolkit.Cardboard.ScreenOnFlagHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SetScreenAlwaysOn(p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.vrtoolkit.cardboard']/class[@name='ScreenOnFlagHelper']/method[@name='start' and count(parameter)=0]"
        [Register("start", "()V", "GetStartHandler")]
        public virtual unsafe void Start()
        {
            const string __id = "start.()V";

            try
            {
                // start takes no arguments, so null stands in for the argument block.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }
        private static Delegate cb_start;
#pragma warning disable 0169
        /// <summary>
        /// Connector for start; the delegate takes only the environment and receiver handles.
        /// </summary>
        static Delegate GetStartHandler()
        {
            if (cb_start == null)
                cb_start = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_Start);
            return cb_start;
        }

        /// <summary>
        /// Java-to-managed path for start, so a managed override of Start runs when Java calls
        /// start.
        /// </summary>
        static void n_Start(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Google.Vrtoolkit.Cardboard.ScreenOnFlagHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Start();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.vrtoolkit.cardboard']/class[@name='ScreenOnFlagHelper']/method[@name='stop' and count(parameter)=0]"
        [Register("stop", "()V", "GetStopHandler")]
        public virtual unsafe void Stop()
        {
            const string __id = "stop.()V";

            try
            {
                // Like Start, stop needs no argument block.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
            }
            finally
            {
            }
        }
        private static Delegate cb_stop;
#pragma warning disable 0169
        /// <summary>
        /// Connector for stop, with the same two-handle delegate shape as start.
        /// </summary>
        static Delegate GetStopHandler()
        {
            if (cb_stop == null)
                cb_stop = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_Stop);
            return cb_stop;
        }

        /// <summary>
        /// Java-to-managed path for stop.
        /// </summary>
        static void n_Stop(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Google.Vrtoolkit.Cardboard.ScreenOnFlagHelper>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Stop();
        }
#pragma warning restore 0169

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.vrtoolkit.cardboard']/class[@name='ScreenOnFlagHelper']/constructor[@name='ScreenOnFlagHelper' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
        [Register(".ctor", "(Landroid/app/Activity;)V", "")]
        public unsafe ScreenOnFlagHelper(global::Android.App.Activity? p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already non-zero when the Java object exists and the runtime is building
            // its managed peer. Returning here keeps a second Java instance from being created.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[1];
                // A null Activity is sent as a Java null reference.
                __args[0] = new global::Java.Interop.JniArgumentValue((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p0).Handle);

                // Creates the Java object. Passing GetType() lets a managed subclass be created
                // with its own Java type instead of the bound one.
                var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/app/Activity;)V", GetType(), __args);
                // Takes over the returned local reference before the Java constructor runs, so
                // callbacks made during that constructor can already find this peer.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java constructor with the same signature and arguments. It has to come
                // after SetHandle, as noted above.
                _members.InstanceMethods.FinishCreateInstance("(Landroid/app/Activity;)V", this, __args);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer decides whether
        /// this peer takes over javaReference.
        /// </summary>
        protected ScreenOnFlagHelper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Handle of the bound Java class taken from _members. The new modifier hides the base
        /// member of the same name.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Reports the bound Java class to the Java.Lang.Object base.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Reports the managed type recorded in _members, here ScreenOnFlagHelper.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Table of Java class and method IDs for this binding, keyed by JNI class name and tied to
        /// this managed type. It is static, so all instances share the IDs it looks up.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/google/vrtoolkit/cardboard/ScreenOnFlagHelper", typeof (ScreenOnFlagHelper));
    }
}
