/*
 * Wraps a Java statistics class built from two ints, exposing AddSample for float arrays, Reset,
 * StatsAvailable and float getters. Each public call forwards to Java through the shared _members
 * table, keyed by Java name and JNI signature. Calls from Java into a managed subclass reach the
 * matching n_ method through a delegate its connector builds once and caches. AddSample copies
 * array contents across in both directions, so either side sees changes the other made.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.Vrtoolkit.Cardboard
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.google.vrtoolkit.cardboard']/class[@name='SensorReadingStats']"
    [global::Android.Runtime.Register("com/google/vrtoolkit/cardboard/SensorReadingStats", DoNotGenerateAcw = true)]
    public class SensorReadingStats : global::Java.Lang.Object
    {
        /// <summary>
        /// Handle of the bound Java class from _members; it hides the base member of the same name.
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
        /// Java class the Java.Lang.Object base sees for this binding.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Managed type recorded in _members for this binding.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Shared lookup table for every member here, created once when the type is first
        /// initialized.
        /// </summary>
        internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/google/vrtoolkit/cardboard/SensorReadingStats", typeof (SensorReadingStats));

        /// <summary>
        /// Used by the runtime to wrap an existing Java instance; no public constructor takes a raw
        /// handle.
        /// </summary>
        protected SensorReadingStats (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Property form of the no-argument getMaxAbsoluteDeviation. The int overload below is a
        /// separate Java method that shares the name but has a different signature.
        /// </summary>
        public virtual unsafe float MaxAbsoluteDeviation {
            [Register ("getMaxAbsoluteDeviation", "()F", "GetGetMaxAbsoluteDeviationHandler")]
            get {
                const string __id = "getMaxAbsoluteDeviation.()F";
                try {
                    // The Single call matches the F return type; null means no arguments.
                    return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
                } finally {
                }
            }
        }
#pragma warning restore 0169

        static Delegate cb_getMaxAbsoluteDeviation;
#pragma warning disable 0169
        /// <summary>
        /// Connector for the property getter. It is kept apart from the int overload's connector
        /// because the signatures differ, so a mix-up would bind the wrong native delegate.
        /// </summary>
        static Delegate GetGetMaxAbsoluteDeviationHandler ()
        {
            if (cb_getMaxAbsoluteDeviation == null)
                cb_getMaxAbsoluteDeviation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>)n_GetMaxAbsoluteDeviation);
            return cb_getMaxAbsoluteDeviation;
        }

        /// <summary>
        /// Java-to-managed path for the getter, so a managed override of the property answers Java
        /// calls.
        /// </summary>
        static float n_GetMaxAbsoluteDeviation (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Google.Vrtoolkit.Cardboard.SensorReadingStats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.MaxAbsoluteDeviation;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.vrtoolkit.cardboard']/class[@name='SensorReadingStats']/method[@name='addSample' and count(parameter)=1 and parameter[1][@type='float[]']]"
        [Register ("addSample", "([F)V", "GetAddSample_arrayFHandler")]
        public virtual unsafe void AddSample (float[]? p0)
        {
            // Key: one float array argument, written [F, returning void.
            const string __id = "addSample.([F)V";
            // Copies the managed array into a new Java float array held by a local reference; for
            // example, {1f, 2f, 3f} becomes a three-element Java float[].
            IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewArray (p0);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_p0);
                // The Java method works on the copy, not on p0 itself.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copy-back and release happen only when there was an array to send.
				if (p0 != null) {
					// Copies Java-side changes back into p0; if Java changed the second element,
					// p0[1] holds the new value afterwards.
					global::Android.Runtime.JNIEnv.CopyArray (native_p0, p0);
					  // Frees the local reference at once instead of waiting for the JNI frame to
					  // end.
					  global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				}
            }
        }
#pragma warning restore 0169

        static Delegate cb_addSample_arrayF;
#pragma warning disable 0169
        /// <summary>
        /// Connector for addSample; the array arrives as a raw handle in the delegate.
        /// </summary>
        static Delegate GetAddSample_arrayFHandler ()
        {
            if (cb_addSample_arrayF == null)
                cb_addSample_arrayF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>)n_AddSample_arrayF);
            return cb_addSample_arrayF;
        }

        static void n_AddSample_arrayF (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Google.Vrtoolkit.Cardboard.SensorReadingStats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Copies the Java array into a new managed float array; a null reference gives null.
            var p0 = (float[]?) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (float));
			__this.AddSample (p0);
			// Writes managed changes back into the Java array so the Java caller sees them. This
			// mirrors the copy-back in AddSample.
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.vrtoolkit.cardboard']/class[@name='SensorReadingStats']/method[@name='getAverage' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getAverage", "(I)F", "GetGetAverage_IHandler")]
        public virtual unsafe float GetAverage (int p0)
        {
            // Key for getAverage: one int, returning float.
            const string __id = "getAverage.(I)F";

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                // The int goes out as-is and the float result comes back from the Java method
                // unchanged.
                return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
            }
        }
#pragma warning restore 0169

        static Delegate cb_getAverage_I;
#pragma warning disable 0169
        /// <summary>
        /// Connector for getAverage, typed as a Func because the call returns a float.
        /// </summary>
        static Delegate GetGetAverage_IHandler ()
        {
            if (cb_getAverage_I == null)
                cb_getAverage_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, float>)n_GetAverage_I);
            return cb_getAverage_I;
        }

        /// <summary>
        /// Returns the managed override's result to Java as the float return value.
        /// </summary>
        static float n_GetAverage_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Google.Vrtoolkit.Cardboard.SensorReadingStats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetAverage (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.vrtoolkit.cardboard']/class[@name='SensorReadingStats']/method[@name='getMaxAbsoluteDeviation' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register ("getMaxAbsoluteDeviation", "(I)F", "GetGetMaxAbsoluteDeviation_IHandler")]
        public virtual unsafe float GetMaxAbsoluteDeviation (int p0)
        {
            // Same Java name as the property getter, but this signature takes an int, so it
            // resolves to a different method ID.
            const string __id = "getMaxAbsoluteDeviation.(I)F";

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (p0);
                // Returns the float computed by the Java method for the given int.
                return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
			} finally {
            }
        }
#pragma warning restore 0169

        static Delegate cb_getMaxAbsoluteDeviation_I;
#pragma warning disable 0169
        /// <summary>
        /// Connector for the int overload, cached in its own field, not the property's.
        /// </summary>
        static Delegate GetGetMaxAbsoluteDeviation_IHandler ()
        {
            if (cb_getMaxAbsoluteDeviation_I == null)
                cb_getMaxAbsoluteDeviation_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, float>)n_GetMaxAbsoluteDeviation_I);
            return cb_getMaxAbsoluteDeviation_I;
        }

        /// <summary>
        /// Java-to-managed path for the int overload.
        /// </summary>
        static float n_GetMaxAbsoluteDeviation_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Google.Vrtoolkit.Cardboard.SensorReadingStats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.GetMaxAbsoluteDeviation (p0);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.vrtoolkit.cardboard']/class[@name='SensorReadingStats']/method[@name='reset' and count(parameter)=0]"
        [Register ("reset", "()V", "GetResetHandler")]
        public virtual unsafe void Reset ()
        {
            const string __id = "reset.()V";

            try {
                // No arguments, so null is passed instead of an argument block.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
            }
        }
#pragma warning restore 0169

        static Delegate cb_reset;
#pragma warning disable 0169
        /// <summary>
        /// Connector for reset, with the two-handle delegate shape.
        /// </summary>
        static Delegate GetResetHandler ()
        {
            if (cb_reset == null)
                cb_reset = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>)n_Reset);
            return cb_reset;
        }

        /// <summary>
        /// Java-to-managed path for reset.
        /// </summary>
        static void n_Reset (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Google.Vrtoolkit.Cardboard.SensorReadingStats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Reset ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.vrtoolkit.cardboard']/class[@name='SensorReadingStats']/method[@name='statsAvailable' and count(parameter)=0]"
        [Register ("statsAvailable", "()Z", "GetStatsAvailableHandler")]
        public virtual unsafe bool StatsAvailable ()
        {
            // Key for statsAvailable: no arguments, returning a JNI boolean, written Z.
            const string __id = "statsAvailable.()Z";

            try {
                // The Boolean call matches the Z return and yields a managed bool.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
            }
        }
#pragma warning restore 0169

        static Delegate cb_statsAvailable;
#pragma warning disable 0169
        /// <summary>
        /// Connector for statsAvailable, returning bool to Java.
        /// </summary>
        static Delegate GetStatsAvailableHandler ()
        {
            if (cb_statsAvailable == null)
                cb_statsAvailable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>)n_StatsAvailable);
            return cb_statsAvailable;
        }

        /// <summary>
        /// Java-to-managed path; the managed override's answer becomes Java's return value.
        /// </summary>
        static bool n_StatsAvailable (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Google.Vrtoolkit.Cardboard.SensorReadingStats> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.StatsAvailable ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.vrtoolkit.cardboard']/class[@name='SensorReadingStats']/constructor[@name='SensorReadingStats' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [Register (".ctor", "(II)V", "")]
        public unsafe SensorReadingStats (int p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means the Java object already exists and only the managed peer is
            // being built, so no new instance is made.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (p0);
                // Both ints go out in order, matching the (II) in the signature.
                __args [1] = new JniArgumentValue (p1);

                // Creates the Java object, using GetType() so a subclass gets its own Java type.
                var __r = _members.InstanceMethods.StartCreateInstance ("(II)V", GetType (), __args);
                // Takes ownership of the new local reference before the Java constructor runs, so
                // callbacks made during that constructor find this peer.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the two-int Java constructor; it must follow SetHandle.
                _members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
            } finally {
            }
        }
    }
}
