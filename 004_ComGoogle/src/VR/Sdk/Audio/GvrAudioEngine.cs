/*
 * Exposes a Java audio engine class to managed code through JNI. Each public method packs its
 * arguments into a stack array of JniArgumentValue and calls the Java method named by an encoded
 * name-and-signature string, resolved through the shared static _members table. The reverse path
 * runs when Java calls a method that a managed subclass overrides: the Register attribute names a
 * Get…Handler method, which builds and caches a delegate to a static n_ method, and that method
 * finds the managed peer for the Java this and calls the public virtual. String arguments become
 * JNI local references that are deleted after each call, while ints, floats and booleans cross as
 * primitives. Three nested classes mirror Java holder classes that carry only int constants.
 */
using System;
using System.Text;
using Android.Runtime;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using Java.Interop;
using Java.Lang;
using Java.Nio;

namespace Com.Google.VR.Sdk.Audio
{
    /// <summary>
    /// DoNotGenerateAcw tells the Android build not to emit a Java wrapper class for this type,
    /// because the Java class named in the attribute already exists in the library being bound.
    /// </summary>
    [Register("com/google/vr/sdk/audio/GvrAudioEngine", DoNotGenerateAcw = true)]
    public class GvrAudioEngine : Java.Lang.Object
    {
        /// <summary>
        /// Mirrors the Java constant. As a C# const, its value -1 is copied into calling assemblies
        /// at compile time. Nothing in this class returns it by itself or compares any result
        /// against it.
        /// </summary>
        [Register("INVALID_ID")]
        public const int InvalidId = -1;

        /// <summary>
        /// One table per Java class, shared by every instance. It resolves the JNI class and method
        /// IDs from the encoded strings and caches them. Every call and constructor below goes
        /// through it, and its type argument ties the Java class name to this managed type.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/google/vr/sdk/audio/GvrAudioEngine", typeof(GvrAudioEngine));

        /// <summary>
        /// Delegates for the Java-to-managed path, one per overridable method. Each is filled on
        /// first request by its Get…Handler and reused afterwards, so one delegate object per
        /// method stays referenced from a static field for the life of the process.
        /// </summary>
        private static System.Delegate cb_createSoundObject_Ljava_lang_String_;
        private static System.Delegate cb_createSoundfield_Ljava_lang_String_;
        private static System.Delegate cb_createStereoSound_Ljava_lang_String_;
        private static System.Delegate cb_enableRoom_Z;
        private static System.Delegate cb_enableSpeakerStereoMode_Z;
        private static System.Delegate cb_isSoundPlaying_I;
        private static System.Delegate cb_isSourceIdValid_I;
        private static System.Delegate cb_pause;
        private static System.Delegate cb_pauseSound_I;
        private static System.Delegate cb_playSound_IZ;
        private static System.Delegate cb_preloadSoundFile_Ljava_lang_String_;
        private static System.Delegate cb_resume;
        private static System.Delegate cb_resumeSound_I;
        private static System.Delegate cb_setHeadPosition_FFF;
        private static System.Delegate cb_setHeadRotation_FFFF;
        private static System.Delegate cb_setRoomProperties_FFFIII;
        private static System.Delegate cb_setRoomReverbAdjustments_FFF;
        private static System.Delegate cb_setSoundObjectDistanceRolloffModel_IIFF;
        private static System.Delegate cb_setSoundObjectPosition_IFFF;
        private static System.Delegate cb_setSoundVolume_IF;
        private static System.Delegate cb_setSoundfieldRotation_IFFFF;
        private static System.Delegate cb_stopSound_I;
        private static System.Delegate cb_unloadSoundFile_Ljava_lang_String_;
        private static System.Delegate cb_update;

        /// <summary>
        /// Raw JNI handle of the Java class, read through _members. The handle belongs to that
        /// table, so callers use it without deleting it.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returning this class's own table makes the base Java.Lang.Object code resolve members
        /// against this Java class rather than a base class.
        /// </summary>
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// With ThresholdType, tells the base class which Java class and managed type this binding
        /// sits at, so it can tell an instance of this exact type from one of a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists, for example when
        /// GetObject in an n_ method meets a Java instance with no managed peer yet. transfer
        /// states whether the wrapper takes over the given reference.
        /// </summary>
        protected GvrAudioEngine(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java engine, passing p0 and p1 to the Java constructor with signature
        /// (Context, int).
        /// </summary>
        [Register(".ctor", "(Landroid/content/Context;I)V", "")]
        public unsafe GvrAudioEngine(Context p0, int p1)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already set when Java itself started construction of a managed subclass
            // and the runtime is now activating its peer. Creating a second Java object here would
            // leave the first one without a peer, so the constructor stops.
            if (Handle != IntPtr.Zero)
                return;

            // stackalloc keeps the argument block on the stack only for the duration of the JNI
            // calls below, with no heap allocation or pinning.
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            // A null Context becomes a zero handle, which Java receives as null. Otherwise the
            // Java reference behind the managed object is passed as is.
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
            args[1] = new JniArgumentValue(p1);
            // StartCreateInstance allocates the Java object. Passing GetType() lets a managed
            // subclass be created as its own Java type instead of this one.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;I)V", GetType(), args);
            // The handle must be attached before FinishCreateInstance runs the Java constructor,
            // so that an overridden method called back from that constructor finds this managed
            // object. TransferLocalRef makes the wrapper take over the local reference.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor on the object allocated above, using the same two
            // arguments.
            _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;I)V", this, args);
        }

        /// <summary>
        /// The runtime calls this handler, named in the Register attribute of CreateSoundObject,
        /// when a managed subclass overrides that method. The Func type mirrors the JNI shape:
        /// environment pointer, Java this, string handle, int result.
        /// </summary>
        private static System.Delegate GetCreateSoundObject_Ljava_lang_String_Handler()
        {
            // Built lazily on first request and cached in the static field for every later one.
            // JNINativeWrapper wraps the target so that a managed exception thrown during the
            // callback is reported to the Java caller rather than unwinding through native frames.
            if (cb_createSoundObject_Ljava_lang_String_ == null)
                cb_createSoundObject_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, int>(n_CreateSoundObject_Ljava_lang_String_));
            return cb_createSoundObject_Ljava_lang_String_;
        }

        /// <summary>
        /// Entry point from Java. It finds or wraps the managed peer for native__this without
        /// taking ownership of that reference, converts the Java string, and forwards to the
        /// virtual method so that a subclass override runs.
        /// </summary>
        private static int n_CreateSoundObject_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var engine = Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // DoNotTransfer leaves the incoming string reference with the JNI caller, which
            // releases it when the native call returns.
            string fileName = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            return engine.CreateSoundObject(fileName);
        }

        /// <summary>
        /// The first two Register arguments give the Java name and signature used in the call
        /// below. The third names the handler above.
        /// </summary>
        [Register("createSoundObject", "(Ljava/lang/String;)I", "GetCreateSoundObject_Ljava_lang_String_Handler")]
        public virtual unsafe int CreateSoundObject(string p0)
        {
            // Converts the managed string to a Java string held as a JNI local reference. This
            // method owns that reference until the finally block.
            IntPtr nativeName = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeName);
                // The encoded key is the Java method name, a dot, and its JNI signature: here one
                // String in and an int out. When this object is a managed subclass, the call is
                // made non-virtually, so a base call from an override does not loop back into the
                // override.
                return _members.InstanceMethods.InvokeVirtualInt32Method("createSoundObject.(Ljava/lang/String;)I", this, args);
            }
            finally
            {
                // Deleting in finally releases the local reference even when the Java method
                // throws. Local references otherwise live until the thread returns to Java, so
                // repeated calls from a managed thread would pile them up.
                JNIEnv.DeleteLocalRef(nativeName);
            }
        }

        private static System.Delegate GetCreateSoundfield_Ljava_lang_String_Handler()
        {
            if (cb_createSoundfield_Ljava_lang_String_ == null)
                cb_createSoundfield_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, int>(n_CreateSoundfield_Ljava_lang_String_));
            return cb_createSoundfield_Ljava_lang_String_;
        }

        /// <summary>
        /// Mirrors n_CreateSoundObject: it finds the peer, converts the string, and dispatches
        /// through the virtual so that overrides are honoured.
        /// </summary>
        private static int n_CreateSoundfield_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var engine = Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string fileName = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            return engine.CreateSoundfield(fileName);
        }

        [Register("createSoundfield", "(Ljava/lang/String;)I", "GetCreateSoundfield_Ljava_lang_String_Handler")]
        public virtual unsafe int CreateSoundfield(string p0)
        {
            IntPtr nativeName = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeName);
                return _members.InstanceMethods.InvokeVirtualInt32Method("createSoundfield.(Ljava/lang/String;)I", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeName);
            }
        }

        private static System.Delegate GetCreateStereoSound_Ljava_lang_String_Handler()
        {
            if (cb_createStereoSound_Ljava_lang_String_ == null)
                cb_createStereoSound_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, int>(n_CreateStereoSound_Ljava_lang_String_));
            return cb_createStereoSound_Ljava_lang_String_;
        }

        private static int n_CreateStereoSound_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var engine = Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string fileName = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            return engine.CreateStereoSound(fileName);
        }

        [Register("createStereoSound", "(Ljava/lang/String;)I", "GetCreateStereoSound_Ljava_lang_String_Handler")]
        public virtual unsafe int CreateStereoSound(string p0)
        {
            IntPtr nativeName = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeName);
                return _members.InstanceMethods.InvokeVirtualInt32Method("createStereoSound.(Ljava/lang/String;)I", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeName);
            }
        }

        /// <summary>
        /// Action rather than Func because the Java method returns void. The bool parameter stands
        /// for the JNI boolean.
        /// </summary>
        private static System.Delegate GetEnableRoom_ZHandler()
        {
            if (cb_enableRoom_Z == null)
                cb_enableRoom_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_EnableRoom_Z));
            return cb_enableRoom_Z;
        }

        /// <summary>
        /// A void callback has no result to pass back, so the peer lookup and the forwarded call
        /// fit in one statement.
        /// </summary>
        private static void n_EnableRoom_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).EnableRoom(p0);
        }

        [Register("enableRoom", "(Z)V", "GetEnableRoom_ZHandler")]
        public virtual unsafe void EnableRoom(bool p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod("enableRoom.(Z)V", this, args);
        }

        private static System.Delegate GetEnableSpeakerStereoMode_ZHandler()
        {
            if (cb_enableSpeakerStereoMode_Z == null)
                cb_enableSpeakerStereoMode_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, bool>(n_EnableSpeakerStereoMode_Z));
            return cb_enableSpeakerStereoMode_Z;
        }

        private static void n_EnableSpeakerStereoMode_Z(IntPtr jnienv, IntPtr native__this, bool p0)
        {
            Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).EnableSpeakerStereoMode(p0);
        }

        [Register("enableSpeakerStereoMode", "(Z)V", "GetEnableSpeakerStereoMode_ZHandler")]
        public virtual unsafe void EnableSpeakerStereoMode(bool p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod("enableSpeakerStereoMode.(Z)V", this, args);
        }

        private static System.Delegate GetIsSoundPlaying_IHandler()
        {
            if (cb_isSoundPlaying_I == null)
                cb_isSoundPlaying_I = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int, bool>(n_IsSoundPlaying_I));
            return cb_isSoundPlaying_I;
        }

        /// <summary>
        /// The bool returned here goes straight back to the Java caller as the result of the native
        /// callback.
        /// </summary>
        private static bool n_IsSoundPlaying_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            return Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsSoundPlaying(p0);
        }

        [Register("isSoundPlaying", "(I)Z", "GetIsSoundPlaying_IHandler")]
        public virtual unsafe bool IsSoundPlaying(int p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0);
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("isSoundPlaying.(I)Z", this, args);
        }

        private static System.Delegate GetIsSourceIdValid_IHandler()
        {
            if (cb_isSourceIdValid_I == null)
                cb_isSourceIdValid_I = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int, bool>(n_IsSourceIdValid_I));
            return cb_isSourceIdValid_I;
        }

        private static bool n_IsSourceIdValid_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            return Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsSourceIdValid(p0);
        }

        [Register("isSourceIdValid", "(I)Z", "GetIsSourceIdValid_IHandler")]
        public virtual unsafe bool IsSourceIdValid(int p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0);
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("isSourceIdValid.(I)Z", this, args);
        }

        private static System.Delegate GetPauseHandler()
        {
            if (cb_pause == null)
                cb_pause = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Pause));
            return cb_pause;
        }

        /// <summary>
        /// Callbacks without arguments still take the environment and this pointers that every JNI
        /// native method receives.
        /// </summary>
        private static void n_Pause(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Pause();
        }

        [Register("pause", "()V", "GetPauseHandler")]
        public virtual unsafe void Pause()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("pause.()V", this, null);
        }

        private static System.Delegate GetPauseSound_IHandler()
        {
            if (cb_pauseSound_I == null)
                cb_pauseSound_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_PauseSound_I));
            return cb_pauseSound_I;
        }

        private static void n_PauseSound_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PauseSound(p0);
        }

        [Register("pauseSound", "(I)V", "GetPauseSound_IHandler")]
        public virtual unsafe void PauseSound(int p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod("pauseSound.(I)V", this, args);
        }

        private static System.Delegate GetPlaySound_IZHandler()
        {
            if (cb_playSound_IZ == null)
                cb_playSound_IZ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, bool>(n_PlaySound_IZ));
            return cb_playSound_IZ;
        }

        private static void n_PlaySound_IZ(IntPtr jnienv, IntPtr native__this, int p0, bool p1)
        {
            Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).PlaySound(p0, p1);
        }

        [Register("playSound", "(IZ)V", "GetPlaySound_IZHandler")]
        public virtual unsafe void PlaySound(int p0, bool p1)
        {
            // Array order must match the (IZ) signature: the int first, then the boolean. Java
            // reads slot 0 as an int and slot 1 as a boolean.
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(p0);
            args[1] = new JniArgumentValue(p1);
            _members.InstanceMethods.InvokeVirtualVoidMethod("playSound.(IZ)V", this, args);
        }

        private static System.Delegate GetPreloadSoundFile_Ljava_lang_String_Handler()
        {
            if (cb_preloadSoundFile_Ljava_lang_String_ == null)
                cb_preloadSoundFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_PreloadSoundFile_Ljava_lang_String_));
            return cb_preloadSoundFile_Ljava_lang_String_;
        }

        /// <summary>
        /// The string is read before dispatch, and its bool result is returned to Java directly.
        /// </summary>
        private static bool n_PreloadSoundFile_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var engine = Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string fileName = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            return engine.PreloadSoundFile(fileName);
        }

        [Register("preloadSoundFile", "(Ljava/lang/String;)Z", "GetPreloadSoundFile_Ljava_lang_String_Handler")]
        public virtual unsafe bool PreloadSoundFile(string p0)
        {
            IntPtr nativeName = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeName);
                return _members.InstanceMethods.InvokeVirtualBooleanMethod("preloadSoundFile.(Ljava/lang/String;)Z", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeName);
            }
        }

        private static System.Delegate GetResumeHandler()
        {
            if (cb_resume == null)
                cb_resume = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Resume));
            return cb_resume;
        }

        private static void n_Resume(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Resume();
        }

        [Register("resume", "()V", "GetResumeHandler")]
        public virtual unsafe void Resume()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("resume.()V", this, null);
        }

        private static System.Delegate GetResumeSound_IHandler()
        {
            if (cb_resumeSound_I == null)
                cb_resumeSound_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_ResumeSound_I));
            return cb_resumeSound_I;
        }

        private static void n_ResumeSound_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).ResumeSound(p0);
        }

        [Register("resumeSound", "(I)V", "GetResumeSound_IHandler")]
        public virtual unsafe void ResumeSound(int p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod("resumeSound.(I)V", this, args);
        }

        private static System.Delegate GetSetHeadPosition_FFFHandler()
        {
            if (cb_setHeadPosition_FFF == null)
                cb_setHeadPosition_FFF = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, float, float, float>(n_SetHeadPosition_FFF));
            return cb_setHeadPosition_FFF;
        }

        private static void n_SetHeadPosition_FFF(IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2)
        {
            Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetHeadPosition(p0, p1, p2);
        }

        [Register("setHeadPosition", "(FFF)V", "GetSetHeadPosition_FFFHandler")]
        public virtual unsafe void SetHeadPosition(float p0, float p1, float p2)
        {
            // Three floats fill the slots in (FFF) order. Every slot has the same type, so
            // swapping two entries would not fail; Java would simply receive the values under the
            // wrong parameters.
            JniArgumentValue* args = stackalloc JniArgumentValue[3];
            args[0] = new JniArgumentValue(p0);
            args[1] = new JniArgumentValue(p1);
            args[2] = new JniArgumentValue(p2);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setHeadPosition.(FFF)V", this, args);
        }

        private static System.Delegate GetSetHeadRotation_FFFFHandler()
        {
            if (cb_setHeadRotation_FFFF == null)
                cb_setHeadRotation_FFFF = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, float, float, float, float>(n_SetHeadRotation_FFFF));
            return cb_setHeadRotation_FFFF;
        }

        private static void n_SetHeadRotation_FFFF(IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2, float p3)
        {
            Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetHeadRotation(p0, p1, p2, p3);
        }

        [Register("setHeadRotation", "(FFFF)V", "GetSetHeadRotation_FFFFHandler")]
        public virtual unsafe void SetHeadRotation(float p0, float p1, float p2, float p3)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[4];
            args[0] = new JniArgumentValue(p0);
            args[1] = new JniArgumentValue(p1);
            args[2] = new JniArgumentValue(p2);
            args[3] = new JniArgumentValue(p3);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setHeadRotation.(FFFF)V", this, args);
        }

        private static System.Delegate GetSetRoomProperties_FFFIIIHandler()
        {
            if (cb_setRoomProperties_FFFIII == null)
                cb_setRoomProperties_FFFIII = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, float, float, float, int, int, int>(n_SetRoomProperties_FFFIII));
            return cb_setRoomProperties_FFFIII;
        }

        private static void n_SetRoomProperties_FFFIII(IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2, int p3, int p4, int p5)
        {
            Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetRoomProperties(p0, p1, p2, p3, p4, p5);
        }

        [Register("setRoomProperties", "(FFFIII)V", "GetSetRoomProperties_FFFIIIHandler")]
        public virtual unsafe void SetRoomProperties(float p0, float p1, float p2, int p3, int p4, int p5)
        {
            // Six slots: three floats, then three ints, as the (FFFIII) signature requires. The
            // constructor overload chosen decides which union field is written. Java reads each
            // slot by the signature's type, so a float placed where an int belongs would be
            // reinterpreted, not converted.
            JniArgumentValue* args = stackalloc JniArgumentValue[6];
            args[0] = new JniArgumentValue(p0);
            args[1] = new JniArgumentValue(p1);
            args[2] = new JniArgumentValue(p2);
            args[3] = new JniArgumentValue(p3);
            args[4] = new JniArgumentValue(p4);
            args[5] = new JniArgumentValue(p5);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setRoomProperties.(FFFIII)V", this, args);
        }

        private static System.Delegate GetSetRoomReverbAdjustments_FFFHandler()
        {
            if (cb_setRoomReverbAdjustments_FFF == null)
                cb_setRoomReverbAdjustments_FFF = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, float, float, float>(n_SetRoomReverbAdjustments_FFF));
            return cb_setRoomReverbAdjustments_FFF;
        }

        private static void n_SetRoomReverbAdjustments_FFF(IntPtr jnienv, IntPtr native__this, float p0, float p1, float p2)
        {
            Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetRoomReverbAdjustments(p0, p1, p2);
        }

        [Register("setRoomReverbAdjustments", "(FFF)V", "GetSetRoomReverbAdjustments_FFFHandler")]
        public virtual unsafe void SetRoomReverbAdjustments(float p0, float p1, float p2)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[3];
            args[0] = new JniArgumentValue(p0);
            args[1] = new JniArgumentValue(p1);
            args[2] = new JniArgumentValue(p2);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setRoomReverbAdjustments.(FFF)V", this, args);
        }

        private static System.Delegate GetSetSoundObjectDistanceRolloffModel_IIFFHandler()
        {
            if (cb_setSoundObjectDistanceRolloffModel_IIFF == null)
                cb_setSoundObjectDistanceRolloffModel_IIFF = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, int, float, float>(n_SetSoundObjectDistanceRolloffModel_IIFF));
            return cb_setSoundObjectDistanceRolloffModel_IIFF;
        }

        private static void n_SetSoundObjectDistanceRolloffModel_IIFF(IntPtr jnienv, IntPtr native__this, int p0, int p1, float p2, float p3)
        {
            Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetSoundObjectDistanceRolloffModel(p0, p1, p2, p3);
        }

        [Register("setSoundObjectDistanceRolloffModel", "(IIFF)V", "GetSetSoundObjectDistanceRolloffModel_IIFFHandler")]
        public virtual unsafe void SetSoundObjectDistanceRolloffModel(int p0, int p1, float p2, float p3)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[4];
            args[0] = new JniArgumentValue(p0);
            args[1] = new JniArgumentValue(p1);
            args[2] = new JniArgumentValue(p2);
            args[3] = new JniArgumentValue(p3);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setSoundObjectDistanceRolloffModel.(IIFF)V", this, args);
        }

        private static System.Delegate GetSetSoundObjectPosition_IFFFHandler()
        {
            if (cb_setSoundObjectPosition_IFFF == null)
                cb_setSoundObjectPosition_IFFF = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, float, float, float>(n_SetSoundObjectPosition_IFFF));
            return cb_setSoundObjectPosition_IFFF;
        }

        private static void n_SetSoundObjectPosition_IFFF(IntPtr jnienv, IntPtr native__this, int p0, float p1, float p2, float p3)
        {
            Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetSoundObjectPosition(p0, p1, p2, p3);
        }

        [Register("setSoundObjectPosition", "(IFFF)V", "GetSetSoundObjectPosition_IFFFHandler")]
        public virtual unsafe void SetSoundObjectPosition(int p0, float p1, float p2, float p3)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[4];
            args[0] = new JniArgumentValue(p0);
            args[1] = new JniArgumentValue(p1);
            args[2] = new JniArgumentValue(p2);
            args[3] = new JniArgumentValue(p3);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setSoundObjectPosition.(IFFF)V", this, args);
        }

        private static System.Delegate GetSetSoundVolume_IFHandler()
        {
            if (cb_setSoundVolume_IF == null)
                cb_setSoundVolume_IF = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, float>(n_SetSoundVolume_IF));
            return cb_setSoundVolume_IF;
        }

        private static void n_SetSoundVolume_IF(IntPtr jnienv, IntPtr native__this, int p0, float p1)
        {
            Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetSoundVolume(p0, p1);
        }

        [Register("setSoundVolume", "(IF)V", "GetSetSoundVolume_IFHandler")]
        public virtual unsafe void SetSoundVolume(int p0, float p1)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(p0);
            args[1] = new JniArgumentValue(p1);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setSoundVolume.(IF)V", this, args);
        }

        private static System.Delegate GetSetSoundfieldRotation_IFFFFHandler()
        {
            if (cb_setSoundfieldRotation_IFFFF == null)
                cb_setSoundfieldRotation_IFFFF = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, float, float, float, float>(n_SetSoundfieldRotation_IFFFF));
            return cb_setSoundfieldRotation_IFFFF;
        }

        private static void n_SetSoundfieldRotation_IFFFF(IntPtr jnienv, IntPtr native__this, int p0, float p1, float p2, float p3, float p4)
        {
            Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetSoundfieldRotation(p0, p1, p2, p3, p4);
        }

        [Register("setSoundfieldRotation", "(IFFFF)V", "GetSetSoundfieldRotation_IFFFFHandler")]
        public virtual unsafe void SetSoundfieldRotation(int p0, float p1, float p2, float p3, float p4)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[5];
            args[0] = new JniArgumentValue(p0);
            args[1] = new JniArgumentValue(p1);
            args[2] = new JniArgumentValue(p2);
            args[3] = new JniArgumentValue(p3);
            args[4] = new JniArgumentValue(p4);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setSoundfieldRotation.(IFFFF)V", this, args);
        }

        private static System.Delegate GetStopSound_IHandler()
        {
            if (cb_stopSound_I == null)
                cb_stopSound_I = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int>(n_StopSound_I));
            return cb_stopSound_I;
        }

        private static void n_StopSound_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).StopSound(p0);
        }

        [Register("stopSound", "(I)V", "GetStopSound_IHandler")]
        public virtual unsafe void StopSound(int p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeVirtualVoidMethod("stopSound.(I)V", this, args);
        }

        private static System.Delegate GetUnloadSoundFile_Ljava_lang_String_Handler()
        {
            if (cb_unloadSoundFile_Ljava_lang_String_ == null)
                cb_unloadSoundFile_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_UnloadSoundFile_Ljava_lang_String_));
            return cb_unloadSoundFile_Ljava_lang_String_;
        }

        private static void n_UnloadSoundFile_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var engine = Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string fileName = JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
            engine.UnloadSoundFile(fileName);
        }

        [Register("unloadSoundFile", "(Ljava/lang/String;)V", "GetUnloadSoundFile_Ljava_lang_String_Handler")]
        public virtual unsafe void UnloadSoundFile(string p0)
        {
            IntPtr nativeName = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeName);
                _members.InstanceMethods.InvokeVirtualVoidMethod("unloadSoundFile.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeName);
            }
        }

        /// <summary>
        /// The last handler, argument-free like Pause and Resume.
        /// </summary>
        private static System.Delegate GetUpdateHandler()
        {
            if (cb_update == null)
                cb_update = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Update));
            return cb_update;
        }

        private static void n_Update(IntPtr jnienv, IntPtr native__this)
        {
            Java.Lang.Object.GetObject<GvrAudioEngine>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Update();
        }

        [Register("update", "()V", "GetUpdateHandler")]
        public virtual unsafe void Update()
        {
            _members.InstanceMethods.InvokeVirtualVoidMethod("update.()V", this, null);
        }

        /// <summary>
        /// Mirrors a Java holder class of int constants. Instances carry no state of their own, and
        /// DoNotGenerateAcw again marks the Java class as already existing.
        /// </summary>
        [Register("com/google/vr/sdk/audio/GvrAudioEngine$DistanceRolloffModel", DoNotGenerateAcw = true)]
        public class DistanceRolloffModel : Java.Lang.Object
        {
            [Register("LINEAR")]
            public const int Linear = 1;
            /// <summary>
            /// LOGARITHMIC is 0, so an int left at its default value already equals it.
            /// </summary>
            [Register("LOGARITHMIC")]
            public const int Logarithmic = 0;
            [Register("NONE")]
            public const int None = 2;

            /// <summary>
            /// Separate peer table, keyed by the nested Java class name with its $ separator.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers("com/google/vr/sdk/audio/GvrAudioEngine$DistanceRolloffModel", typeof(DistanceRolloffModel));

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java instance of the nested class for the runtime.
            /// </summary>
            protected DistanceRolloffModel(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Creates a Java instance through the no-argument constructor, with the same early
            /// return and the same set-handle-before-finish order as the engine constructor.
            /// </summary>
            [Register(".ctor", "()V", "")]
            public unsafe DistanceRolloffModel()
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                    return;

                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
        }

        /// <summary>
        /// Twenty-three constants whose values run without gaps from Transparent = 0 to WoodPanel =
        /// 22, plus the usual peer plumbing.
        /// </summary>
        [Register("com/google/vr/sdk/audio/GvrAudioEngine$MaterialName", DoNotGenerateAcw = true)]
        public class MaterialName : Java.Lang.Object
        {
            [Register("ACOUSTIC_CEILING_TILES")]
            public const int AcousticCeilingTiles = 1;
            [Register("BRICK_BARE")]
            public const int BrickBare = 2;
            [Register("BRICK_PAINTED")]
            public const int BrickPainted = 3;
            [Register("CONCRETE_BLOCK_COARSE")]
            public const int ConcreteBlockCoarse = 4;
            [Register("CONCRETE_BLOCK_PAINTED")]
            public const int ConcreteBlockPainted = 5;
            [Register("CURTAIN_HEAVY")]
            public const int CurtainHeavy = 6;
            [Register("FIBER_GLASS_INSULATION")]
            public const int FiberGlassInsulation = 7;
            /// <summary>
            /// GlassThick is 9 and GlassThin is 8, so declaration order is not numeric order. Code
            /// that iterates or sorts must go by the values, not by the listing.
            /// </summary>
            [Register("GLASS_THICK")]
            public const int GlassThick = 9;
            [Register("GLASS_THIN")]
            public const int GlassThin = 8;
            [Register("GRASS")]
            public const int Grass = 10;
            [Register("LINOLEUM_ON_CONCRETE")]
            public const int LinoleumOnConcrete = 11;
            [Register("MARBLE")]
            public const int Marble = 12;
            [Register("METAL")]
            public const int Metal = 13;
            [Register("PARQUET_ON_CONCRETE")]
            public const int ParquetOnConcrete = 14;
            [Register("PLASTER_ROUGH")]
            public const int PlasterRough = 15;
            [Register("PLASTER_SMOOTH")]
            public const int PlasterSmooth = 16;
            [Register("PLYWOOD_PANEL")]
            public const int PlywoodPanel = 17;
            [Register("POLISHED_CONCRETE_OR_TILE")]
            public const int PolishedConcreteOrTile = 18;
            [Register("SHEET_ROCK")]
            public const int SheetRock = 19;
            /// <summary>
            /// Transparent is 0, the default value of an int.
            /// </summary>
            [Register("TRANSPARENT")]
            public const int Transparent = 0;
            [Register("WATER_OR_ICE_SURFACE")]
            public const int WaterOrIceSurface = 20;
            [Register("WOOD_CEILING")]
            public const int WoodCeiling = 21;
            [Register("WOOD_PANEL")]
            public const int WoodPanel = 22;

            /// <summary>
            /// Peer table for this nested class, built the same way as the others.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers("com/google/vr/sdk/audio/GvrAudioEngine$MaterialName", typeof(MaterialName));

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            protected MaterialName(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// No-argument Java construction, following the same pattern as DistanceRolloffModel.
            /// </summary>
            [Register(".ctor", "()V", "")]
            public unsafe MaterialName()
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                    return;

                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
        }

        /// <summary>
        /// Holder for three rendering constants. StereoPanning is 0, BinauralLowQuality is 1 and
        /// BinauralHighQuality is 2.
        /// </summary>
        [Register("com/google/vr/sdk/audio/GvrAudioEngine$RenderingMode", DoNotGenerateAcw = true)]
        public class RenderingMode : Java.Lang.Object
        {
            [Register("BINAURAL_HIGH_QUALITY")]
            public const int BinauralHighQuality = 2;
            [Register("BINAURAL_LOW_QUALITY")]
            public const int BinauralLowQuality = 1;
            [Register("STEREO_PANNING")]
            public const int StereoPanning = 0;

            /// <summary>
            /// Peer table for this nested class. Like the other two, it exists so the class can be
            /// wrapped or instantiated.
            /// </summary>
            internal static readonly JniPeerMembers _members = new XAPeerMembers("com/google/vr/sdk/audio/GvrAudioEngine$RenderingMode", typeof(RenderingMode));

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            protected RenderingMode(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Builds a Java instance through its no-argument constructor. The same early return
            /// applies when Java has already created the object.
            /// </summary>
            [Register(".ctor", "()V", "")]
            public unsafe RenderingMode()
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                    return;

                JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
        }
    }
}
