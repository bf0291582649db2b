/*
 * Wraps a Java 3x3 matrix class of doubles so .NET code can create, read and change its instances
 * through JNI. Each public member packs its arguments into a stack-allocated JniArgumentValue
 * array, with managed wrappers turned into their handles and null into IntPtr.Zero. It then calls
 * the Java member by its "name.signature" string through the shared _members table. Virtual
 * instance methods are registered with a handler. When Java calls one of them on an object of a
 * managed subclass, that handler builds a cached delegate, maps the raw handles back to managed
 * peers and runs the override. The static Add and Mult methods have no handler, and the M property
 * reads and writes the Java field m as a list of doubles.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Google.VR.Sdk.Base.Sensors.Internal
{
  /// <summary>
  /// Binds this managed type to the Java class at that path. DoNotGenerateAcw means no Java
  /// callable wrapper is produced for this class itself, because the Java class already exists.
  /// </summary>
  [Register("com/google/vr/sdk/base/sensors/internal/Matrix3x3d", DoNotGenerateAcw = true)]
  public class Matrix3x3d : Java.Lang.Object
  {
      /// <summary>
      /// Per-class table that resolves the Java class once and caches the field and method IDs
      /// looked up by the "name.signature" strings below. Every constructor, field access and
      /// method call in this class goes through it, and so do class_ref and both threshold
      /// properties.
      /// </summary>
      internal static readonly JniPeerMembers _members = new XAPeerMembers("com/google/vr/sdk/base/sensors/internal/Matrix3x3d", typeof(Matrix3x3d));

      /// <summary>
      /// One static cache per overridable Java method, filled lazily by its Get…Handler method.
      /// Holding the delegate in a static field keeps it reachable after the runtime has been given
      /// it as a native callback. Each JNI signature needs its own delegate type, so overloads such
      /// as the two transpose methods get separate fields.
      /// </summary>
      static Delegate cb_determinant;
      static Delegate cb_get_II;
      static Delegate cb_getColumn_ILcom_google_vr_sdk_base_sensors_internal_Vector3d_;
      static Delegate cb_invert_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_;
      static Delegate cb_maxNorm;
      static Delegate cb_minusEquals_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_;
      static Delegate cb_plusEquals_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_;
      static Delegate cb_scale_D;
      static Delegate cb_set_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_;
      static Delegate cb_set_DDDDDDDDD;
      static Delegate cb_set_IID;
      static Delegate cb_setColumn_ILcom_google_vr_sdk_base_sensors_internal_Vector3d_;
      static Delegate cb_setIdentity;
      static Delegate cb_setSameDiagonal_D;
      static Delegate cb_setZero;
      static Delegate cb_transpose;
      static Delegate cb_transpose_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_;

      /// <summary>
      /// The attribute ties the property to the Java instance field named m. The getter and setter
      /// address that field as "m.[D", meaning a field of JNI type double[].
      /// </summary>
      [Register("m")]
      public IList<double> M
      {
          // GetObjectValue returns a local reference to the Java array. TransferLocalRef hands
          // that reference to FromJniHandle, so the returned list owns it and the getter must not
          // delete it.
          get { return JavaArray<double>.FromJniHandle(_members.InstanceFields.GetObjectValue("m.[D", this).Handle, JniHandleOwnership.TransferLocalRef); }
          set
          {
              // ToLocalJniHandle makes a local reference to a Java double array built from value,
              // and SetValue stores it into m. DeleteLocalRef sits in finally so the local
              // reference is released even if SetValue throws. The field's own reference keeps the
              // array alive afterwards.
              var __v = JavaArray<double>.ToLocalJniHandle(value); try{ _members.InstanceFields.SetValue("m.[D", this, new Java.Interop.JniObjectReference(__v));} finally{global::Android.Runtime.JNIEnv.DeleteLocalRef (__v);}
          }
      }

      /// <summary>
      /// Raw JNI handle of the Java class, read from the shared members table.
      /// </summary>
      internal static IntPtr class_ref
      {
          get { return _members.JniPeerType.PeerReference.Handle; }
      }

      /// <summary>
      /// Lets the runtime find this class's member table from any instance, including instances of
      /// managed subclasses.
      /// </summary>
      public override JniPeerMembers JniPeerMembers
      {
          get { return _members; }
      }

      /// <summary>
      /// Together with ThresholdType, this marks the boundary of this binding. For an object whose
      /// managed type is a subclass, the InvokeVirtual calls below run this class's Java method
      /// non-virtually, so a base call made from a managed override does not come back into that
      /// override.
      /// </summary>
      protected override IntPtr ThresholdClass
      {
          get { return _members.JniPeerType.PeerReference.Handle; }
      }

      /// <summary>
      /// Managed type that the runtime compares against an instance's actual type when choosing
      /// virtual or non-virtual dispatch.
      /// </summary>
      protected override Type ThresholdType
      {
          get { return _members.ManagedPeerType; }
      }

      /// <summary>
      /// Used when the runtime wraps a Java object that already exists, as GetObject does in the n_
      /// callbacks. The transfer value decides whether the new wrapper takes ownership of the given
      /// reference.
      /// </summary>
      protected Matrix3x3d(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
      {
      }

      [Register(".ctor", "()V", "")]
      public unsafe Matrix3x3d() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
      {
          // Handle is already set when the Java side created the object first and the runtime
          // attached this managed peer to it. Returning here keeps a second Java object from being
          // made.
          if (Handle != IntPtr.Zero)
              return;
          // Passing GetType() rather than this class lets a managed subclass get a Java peer of
          // its own subclass type, so its overrides can be reached from Java.
          var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
          // The new handle is attached before FinishCreateInstance runs the Java constructor. This
          // way any call back into managed code during construction already finds this object.
          SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
          _members.InstanceMethods.FinishCreateInstance("()V", this, null);
      }

      [Register(".ctor", "(Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;)V", "")]
      public unsafe Matrix3x3d(Matrix3x3d p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
      {
          // Same early return as the default constructor, for objects whose Java peer already
          // exists.
          if (Handle != IntPtr.Zero)
              return;
          JniArgumentValue* __args = stackalloc JniArgumentValue[1];
          // A null p0 reaches the Java constructor as a Java null, not as an exception on the
          // managed side.
          __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
          var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;)V", GetType(), __args);
          SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
          // The same args pointer goes to both the start and finish calls, so the constructor
          // receives the matrix handle packed above.
          _members.InstanceMethods.FinishCreateInstance("(Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;)V", this, __args);
      }

      [Register(".ctor", "(DDDDDDDDD)V", "")]
      public unsafe Matrix3x3d(double p0, double p1, double p2, double p3, double p4, double p5, double p6, double p7, double p8) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
      {
          if (Handle != IntPtr.Zero)
              return;
          // Nine slots, one per D in the signature "(DDDDDDDDD)V". The order p0 to p8 is kept
          // exactly, since JNI matches arguments by position alone.
          JniArgumentValue* __args = stackalloc JniArgumentValue[9];
          __args[0] = new JniArgumentValue(p0);
          __args[1] = new JniArgumentValue(p1);
          __args[2] = new JniArgumentValue(p2);
          __args[3] = new JniArgumentValue(p3);
          __args[4] = new JniArgumentValue(p4);
          __args[5] = new JniArgumentValue(p5);
          __args[6] = new JniArgumentValue(p6);
          __args[7] = new JniArgumentValue(p7);
          __args[8] = new JniArgumentValue(p8);
          var __r = _members.InstanceMethods.StartCreateInstance("(DDDDDDDDD)V", GetType(), __args);
          SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
          _members.InstanceMethods.FinishCreateInstance("(DDDDDDDDD)V", this, __args);
      }

      /// <summary>
      /// Static method with an empty handler name, so a managed subclass cannot override it from
      /// the Java side. The three handles are passed in order, and null arguments become Java
      /// nulls.
      /// </summary>
      [Register("add", "(Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;)V", "")]
      public static unsafe void Add(Matrix3x3d p0, Matrix3x3d p1, Matrix3x3d p2)
      {
          JniArgumentValue* __args = stackalloc JniArgumentValue[3];
          __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
          __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
          __args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : p2.Handle);
          // Static methods use StaticMethods, which need no instance and make no
          // virtual-versus-non-virtual choice.
          _members.StaticMethods.InvokeVoidMethod("add.(Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;)V", __args);
      }

      /// <summary>
      /// The Register attribute on Determinant names this method. The runtime calls it when wiring
      /// a managed subclass's override to the Java method. The delegate is built only on the first
      /// call and reused after that.
      /// </summary>
      static Delegate GetDeterminantHandler()
      {
          if (cb_determinant == null)
              cb_determinant = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, double>(n_Determinant));
          return cb_determinant;
      }

      /// <summary>
      /// Entry point when Java calls determinant on a managed subclass. DoNotTransfer finds or
      /// creates the managed peer without taking ownership of a reference that Java still owns.
      /// Calling the virtual Determinant then runs the override, and the double goes back to Java.
      /// </summary>
      static double n_Determinant(IntPtr jnienv, IntPtr native__this)
      {
          return Java.Lang.Object.GetObject<Matrix3x3d>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Determinant();
      }

      [Register("determinant", "()D", "GetDeterminantHandler")]
      public virtual unsafe double Determinant()
      {
          // null stands for an empty argument list, since "()D" takes nothing and returns a
          // double.
          return _members.InstanceMethods.InvokeVirtualDoubleMethod("determinant.()D", this, null);
      }

      static Delegate GetGet_IIHandler()
      {
          if (cb_get_II == null)
              cb_get_II = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int, int, double>(n_Get_II));
          return cb_get_II;
      }

      static double n_Get_II(IntPtr jnienv, IntPtr native__this, int p0, int p1)
      {
          // Both ints arrive from Java unchanged and are handed to Get, which dispatches to any
          // managed override.
          return Java.Lang.Object.GetObject<Matrix3x3d>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Get(p0, p1);
      }

      [Register("get", "(II)D", "GetGet_IIHandler")]
      public virtual unsafe double Get(int p0, int p1)
      {
          // The two indices fill slots 0 and 1 to match "(II)D". They are not range-checked here,
          // so any bounds handling happens on the Java side.
          JniArgumentValue* __args = stackalloc JniArgumentValue[2];
          __args[0] = new JniArgumentValue(p0);
          __args[1] = new JniArgumentValue(p1);
          return _members.InstanceMethods.InvokeVirtualDoubleMethod("get.(II)D", this, __args);
      }

      static Delegate GetGetColumn_ILcom_google_vr_sdk_base_sensors_internal_Vector3d_Handler()
      {
          if (cb_getColumn_ILcom_google_vr_sdk_base_sensors_internal_Vector3d_ == null)
              cb_getColumn_ILcom_google_vr_sdk_base_sensors_internal_Vector3d_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, IntPtr>(n_GetColumn_ILcom_google_vr_sdk_base_sensors_internal_Vector3d_));
          return cb_getColumn_ILcom_google_vr_sdk_base_sensors_internal_Vector3d_;
      }

      static void n_GetColumn_ILcom_google_vr_sdk_base_sensors_internal_Vector3d_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
      {
          // The receiver and the argument are wrapped separately. The first lookup uses jnienv,
          // while the Vector3d lookup needs only the handle and the ownership flag.
          var __this = Java.Lang.Object.GetObject<Matrix3x3d>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          var column = Java.Lang.Object.GetObject<Vector3d>(native_p1, JniHandleOwnership.DoNotTransfer);
          __this.GetColumn(p0, column);
      }

      [Register("getColumn", "(ILcom/google/vr/sdk/base/sensors/internal/Vector3d;)V", "GetGetColumn_ILcom_google_vr_sdk_base_sensors_internal_Vector3d_Handler")]
      public virtual unsafe void GetColumn(int p0, Vector3d p1)
      {
          JniArgumentValue* __args = stackalloc JniArgumentValue[2];
          __args[0] = new JniArgumentValue(p0);
          // p1 goes to Java as its handle, or as a Java null when it is null. Since getColumn
          // returns void, Java can only hand data back through the objects it was given.
          __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
          _members.InstanceMethods.InvokeVirtualVoidMethod("getColumn.(ILcom/google/vr/sdk/base/sensors/internal/Vector3d;)V", this, __args);
      }

      static Delegate GetInvert_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_Handler()
      {
          if (cb_invert_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_ == null)
              cb_invert_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_ = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, IntPtr, bool>(n_Invert_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_));
          return cb_invert_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_;
      }

      /// <summary>
      /// Invert's callback returns bool, and JNINativeWrapper turns it into the jboolean that Java
      /// expects.
      /// </summary>
      static bool n_Invert_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
      {
          var __this = Java.Lang.Object.GetObject<Matrix3x3d>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          var result = Java.Lang.Object.GetObject<Matrix3x3d>(native_p0, JniHandleOwnership.DoNotTransfer);
          return __this.Invert(result);
      }

      [Register("invert", "(Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;)Z", "GetInvert_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_Handler")]
      public virtual unsafe bool Invert(Matrix3x3d p0)
      {
          JniArgumentValue* __args = stackalloc JniArgumentValue[1];
          __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
          // The boolean from the Java method is returned as is. A null p0 still reaches Java, as a
          // Java null.
          return _members.InstanceMethods.InvokeVirtualBooleanMethod("invert.(Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;)Z", this, __args);
      }

      static Delegate GetMaxNormHandler()
      {
          if (cb_maxNorm == null)
              cb_maxNorm = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, double>(n_MaxNorm));
          return cb_maxNorm;
      }

      /// <summary>
      /// Same callback shape as n_Determinant. Only the managed method called differs.
      /// </summary>
      static double n_MaxNorm(IntPtr jnienv, IntPtr native__this)
      {
          return Java.Lang.Object.GetObject<Matrix3x3d>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).MaxNorm();
      }

      [Register("maxNorm", "()D", "GetMaxNormHandler")]
      public virtual unsafe double MaxNorm()
      {
          // Invoked by the descriptor "maxNorm.()D", which takes no arguments and returns a
          // double.
          return _members.InstanceMethods.InvokeVirtualDoubleMethod("maxNorm.()D", this, null);
      }

      static Delegate GetMinusEquals_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_Handler()
      {
          if (cb_minusEquals_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_ == null)
              cb_minusEquals_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_MinusEquals_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_));
          return cb_minusEquals_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_;
      }

      static void n_MinusEquals_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
      {
          // Both matrices come from Java as borrowed references, so DoNotTransfer is used for
          // each.
          var __this = Java.Lang.Object.GetObject<Matrix3x3d>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          var other = Java.Lang.Object.GetObject<Matrix3x3d>(native_p0, JniHandleOwnership.DoNotTransfer);
          __this.MinusEquals(other);
      }

      [Register("minusEquals", "(Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;)V", "GetMinusEquals_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_Handler")]
      public virtual unsafe void MinusEquals(Matrix3x3d p0)
      {
          JniArgumentValue* __args = stackalloc JniArgumentValue[1];
          __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
          // Forwards one matrix handle and returns nothing, so any effect is on the Java objects
          // involved.
          _members.InstanceMethods.InvokeVirtualVoidMethod("minusEquals.(Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;)V", this, __args);
      }

      /// <summary>
      /// The first of two static overloads with the same Java name. The full JNI signature, not
      /// only the C# parameter types, decides which Java method runs.
      /// </summary>
      [Register("mult", "(Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;)V", "")]
      public static unsafe void Mult(Matrix3x3d p0, Matrix3x3d p1, Matrix3x3d p2)
      {
          JniArgumentValue* __args = stackalloc JniArgumentValue[3];
          __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
          __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
          __args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : p2.Handle);
          _members.StaticMethods.InvokeVoidMethod("mult.(Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;)V", __args);
      }

      /// <summary>
      /// Second mult overload. Its signature names one Matrix3x3d and two Vector3d, so the vector
      /// handles are packed as slots 1 and 2.
      /// </summary>
      [Register("mult", "(Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;Lcom/google/vr/sdk/base/sensors/internal/Vector3d;Lcom/google/vr/sdk/base/sensors/internal/Vector3d;)V", "")]
      public static unsafe void Mult(Matrix3x3d p0, Vector3d p1, Vector3d p2)
      {
          JniArgumentValue* __args = stackalloc JniArgumentValue[3];
          __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
          __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
          __args[2] = new JniArgumentValue(p2 == null ? IntPtr.Zero : p2.Handle);
          _members.StaticMethods.InvokeVoidMethod("mult.(Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;Lcom/google/vr/sdk/base/sensors/internal/Vector3d;Lcom/google/vr/sdk/base/sensors/internal/Vector3d;)V", __args);
      }

      static Delegate GetPlusEquals_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_Handler()
      {
          if (cb_plusEquals_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_ == null)
              cb_plusEquals_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_PlusEquals_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_));
          return cb_plusEquals_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_;
      }

      /// <summary>
      /// Same pattern as the minusEquals callback, calling PlusEquals instead.
      /// </summary>
      static void n_PlusEquals_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
      {
          var __this = Java.Lang.Object.GetObject<Matrix3x3d>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          var other = Java.Lang.Object.GetObject<Matrix3x3d>(native_p0, JniHandleOwnership.DoNotTransfer);
          __this.PlusEquals(other);
      }

      [Register("plusEquals", "(Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;)V", "GetPlusEquals_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_Handler")]
      public virtual unsafe void PlusEquals(Matrix3x3d p0)
      {
          JniArgumentValue* __args = stackalloc JniArgumentValue[1];
          __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
          // Descriptor "plusEquals.(L…Matrix3x3d;)V", with one object argument and a void return.
          _members.InstanceMethods.InvokeVirtualVoidMethod("plusEquals.(Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;)V", this, __args);
      }

      static Delegate GetScale_DHandler()
      {
          if (cb_scale_D == null)
              cb_scale_D = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, double>(n_Scale_D));
          return cb_scale_D;
      }

      /// <summary>
      /// The double factor passes straight from Java to the managed Scale.
      /// </summary>
      static void n_Scale_D(IntPtr jnienv, IntPtr native__this, double p0)
      {
          Java.Lang.Object.GetObject<Matrix3x3d>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Scale(p0);
      }

      [Register("scale", "(D)V", "GetScale_DHandler")]
      public virtual unsafe void Scale(double p0)
      {
          // One slot for the single D in "(D)V". For example, Scale(2.0) sends the value 2.0 in
          // slot 0 to Java scale.
          JniArgumentValue* __args = stackalloc JniArgumentValue[1];
          __args[0] = new JniArgumentValue(p0);
          _members.InstanceMethods.InvokeVirtualVoidMethod("scale.(D)V", this, __args);
      }

      static Delegate GetSet_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_Handler()
      {
          if (cb_set_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_ == null)
              cb_set_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_Set_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_));
          return cb_set_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_;
      }

      /// <summary>
      /// The callback for the one-matrix set overload. Its delegate type differs from those of the
      /// other two set overloads, which is why each has its own cache field.
      /// </summary>
      static void n_Set_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
      {
          var __this = Java.Lang.Object.GetObject<Matrix3x3d>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          var source = Java.Lang.Object.GetObject<Matrix3x3d>(native_p0, JniHandleOwnership.DoNotTransfer);
          __this.Set(source);
      }

      [Register("set", "(Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;)V", "GetSet_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_Handler")]
      public virtual unsafe void Set(Matrix3x3d p0)
      {
          JniArgumentValue* __args = stackalloc JniArgumentValue[1];
          __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
          // Matches the Java set overload taking a matrix. The nine-double and index-and-value
          // overloads are separate Java methods.
          _members.InstanceMethods.InvokeVirtualVoidMethod("set.(Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;)V", this, __args);
      }

      static Delegate GetSet_DDDDDDDDDHandler()
      {
          if (cb_set_DDDDDDDDD == null)
              cb_set_DDDDDDDDD = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, double, double, double, double, double, double, double, double, double>(n_Set_DDDDDDDDD));
          return cb_set_DDDDDDDDD;
      }

      /// <summary>
      /// All nine doubles pass through in the order Java sent them.
      /// </summary>
      static void n_Set_DDDDDDDDD(IntPtr jnienv, IntPtr native__this, double p0, double p1, double p2, double p3, double p4, double p5, double p6, double p7, double p8)
      {
          Java.Lang.Object.GetObject<Matrix3x3d>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Set(p0, p1, p2, p3, p4, p5, p6, p7, p8);
      }

      [Register("set", "(DDDDDDDDD)V", "GetSet_DDDDDDDDDHandler")]
      public virtual unsafe void Set(double p0, double p1, double p2, double p3, double p4, double p5, double p6, double p7, double p8)
      {
          // Nine slots in positional order. For example, Set(1,0,0,0,1,0,0,0,1) puts 1.0 in slots
          // 0, 4 and 8 and 0.0 in the other six.
          JniArgumentValue* __args = stackalloc JniArgumentValue[9];
          __args[0] = new JniArgumentValue(p0);
          __args[1] = new JniArgumentValue(p1);
          __args[2] = new JniArgumentValue(p2);
          __args[3] = new JniArgumentValue(p3);
          __args[4] = new JniArgumentValue(p4);
          __args[5] = new JniArgumentValue(p5);
          __args[6] = new JniArgumentValue(p6);
          __args[7] = new JniArgumentValue(p7);
          __args[8] = new JniArgumentValue(p8);
          _members.InstanceMethods.InvokeVirtualVoidMethod("set.(DDDDDDDDD)V", this, __args);
      }

      static Delegate GetSet_IIDHandler()
      {
          if (cb_set_IID == null)
              cb_set_IID = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, int, double>(n_Set_IID));
          return cb_set_IID;
      }

      /// <summary>
      /// Two ints and a double are forwarded in the order of the signature "(IID)V".
      /// </summary>
      static void n_Set_IID(IntPtr jnienv, IntPtr native__this, int p0, int p1, double p2)
      {
          Java.Lang.Object.GetObject<Matrix3x3d>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Set(p0, p1, p2);
      }

      [Register("set", "(IID)V", "GetSet_IIDHandler")]
      public virtual unsafe void Set(int p0, int p1, double p2)
      {
          // Slot types must follow "(IID)V". For example, Set(1, 2, 0.5) packs the int 1, the int
          // 2 and the double 0.5, in that order.
          JniArgumentValue* __args = stackalloc JniArgumentValue[3];
          __args[0] = new JniArgumentValue(p0);
          __args[1] = new JniArgumentValue(p1);
          __args[2] = new JniArgumentValue(p2);
          _members.InstanceMethods.InvokeVirtualVoidMethod("set.(IID)V", this, __args);
      }

      static Delegate GetSetColumn_ILcom_google_vr_sdk_base_sensors_internal_Vector3d_Handler()
      {
          if (cb_setColumn_ILcom_google_vr_sdk_base_sensors_internal_Vector3d_ == null)
              cb_setColumn_ILcom_google_vr_sdk_base_sensors_internal_Vector3d_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, int, IntPtr>(n_SetColumn_ILcom_google_vr_sdk_base_sensors_internal_Vector3d_));
          return cb_setColumn_ILcom_google_vr_sdk_base_sensors_internal_Vector3d_;
      }

      static void n_SetColumn_ILcom_google_vr_sdk_base_sensors_internal_Vector3d_(IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
      {
          // Like the getColumn callback, this wraps the receiver and the Vector3d separately
          // before calling the managed SetColumn.
          var __this = Java.Lang.Object.GetObject<Matrix3x3d>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          var column = Java.Lang.Object.GetObject<Vector3d>(native_p1, JniHandleOwnership.DoNotTransfer);
          __this.SetColumn(p0, column);
      }

      [Register("setColumn", "(ILcom/google/vr/sdk/base/sensors/internal/Vector3d;)V", "GetSetColumn_ILcom_google_vr_sdk_base_sensors_internal_Vector3d_Handler")]
      public virtual unsafe void SetColumn(int p0, Vector3d p1)
      {
          // An int index followed by a vector handle, matching "(ILcom/…/Vector3d;)V". A null
          // vector is sent as a Java null.
          JniArgumentValue* __args = stackalloc JniArgumentValue[2];
          __args[0] = new JniArgumentValue(p0);
          __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
          _members.InstanceMethods.InvokeVirtualVoidMethod("setColumn.(ILcom/google/vr/sdk/base/sensors/internal/Vector3d;)V", this, __args);
      }

      static Delegate GetSetIdentityHandler()
      {
          if (cb_setIdentity == null)
              cb_setIdentity = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_SetIdentity));
          return cb_setIdentity;
      }

      /// <summary>
      /// No arguments beyond the receiver, so the delegate type is Action&lt;IntPtr, IntPtr&gt;.
      /// </summary>
      static void n_SetIdentity(IntPtr jnienv, IntPtr native__this)
      {
          Java.Lang.Object.GetObject<Matrix3x3d>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetIdentity();
      }

      [Register("setIdentity", "()V", "GetSetIdentityHandler")]
      public virtual unsafe void SetIdentity()
      {
          // A method with no parameters passes null instead of an argument array.
          _members.InstanceMethods.InvokeVirtualVoidMethod("setIdentity.()V", this, null);
      }

      static Delegate GetSetSameDiagonal_DHandler()
      {
          if (cb_setSameDiagonal_D == null)
              cb_setSameDiagonal_D = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, double>(n_SetSameDiagonal_D));
          return cb_setSameDiagonal_D;
      }

      /// <summary>
      /// Forwards the single double from Java to the managed SetSameDiagonal.
      /// </summary>
      static void n_SetSameDiagonal_D(IntPtr jnienv, IntPtr native__this, double p0)
      {
          Java.Lang.Object.GetObject<Matrix3x3d>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetSameDiagonal(p0);
      }

      [Register("setSameDiagonal", "(D)V", "GetSetSameDiagonal_DHandler")]
      public virtual unsafe void SetSameDiagonal(double p0)
      {
          JniArgumentValue* __args = stackalloc JniArgumentValue[1];
          __args[0] = new JniArgumentValue(p0);
          // Sends the one double in slot 0 to match "(D)V".
          _members.InstanceMethods.InvokeVirtualVoidMethod("setSameDiagonal.(D)V", this, __args);
      }

      static Delegate GetSetZeroHandler()
      {
          if (cb_setZero == null)
              cb_setZero = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_SetZero));
          return cb_setZero;
      }

      /// <summary>
      /// Same no-argument callback shape as n_SetIdentity.
      /// </summary>
      static void n_SetZero(IntPtr jnienv, IntPtr native__this)
      {
          Java.Lang.Object.GetObject<Matrix3x3d>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetZero();
      }

      [Register("setZero", "()V", "GetSetZeroHandler")]
      public virtual unsafe void SetZero()
      {
          // Runs Java setZero with no arguments, through the same virtual or non-virtual choice as
          // the other instance calls.
          _members.InstanceMethods.InvokeVirtualVoidMethod("setZero.()V", this, null);
      }

      static Delegate GetTransposeHandler()
      {
          if (cb_transpose == null)
              cb_transpose = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Transpose));
          return cb_transpose;
      }

      /// <summary>
      /// Callback for the transpose overload with no arguments. It is kept apart from the
      /// one-argument overload below because the signatures differ.
      /// </summary>
      static void n_Transpose(IntPtr jnienv, IntPtr native__this)
      {
          Java.Lang.Object.GetObject<Matrix3x3d>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Transpose();
      }

      [Register("transpose", "()V", "GetTransposeHandler")]
      public virtual unsafe void Transpose()
      {
          // Descriptor "transpose.()V", the overload that takes no matrix.
          _members.InstanceMethods.InvokeVirtualVoidMethod("transpose.()V", this, null);
      }

      static Delegate GetTranspose_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_Handler()
      {
          if (cb_transpose_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_ == null)
              cb_transpose_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_Transpose_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_));
          return cb_transpose_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_;
      }

      /// <summary>
      /// Callback for transpose with a matrix argument. That matrix is wrapped with DoNotTransfer
      /// like every other borrowed reference.
      /// </summary>
      static void n_Transpose_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
      {
          var __this = Java.Lang.Object.GetObject<Matrix3x3d>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
          var result = Java.Lang.Object.GetObject<Matrix3x3d>(native_p0, JniHandleOwnership.DoNotTransfer);
          __this.Transpose(result);
      }

      [Register("transpose", "(Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;)V", "GetTranspose_Lcom_google_vr_sdk_base_sensors_internal_Matrix3x3d_Handler")]
      public virtual unsafe void Transpose(Matrix3x3d p0)
      {
          // One matrix handle, or a Java null, for "(L…Matrix3x3d;)V". The overload is picked by
          // this signature and not by the no-argument transpose.
          JniArgumentValue* __args = stackalloc JniArgumentValue[1];
          __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
          _members.InstanceMethods.InvokeVirtualVoidMethod("transpose.(Lcom/google/vr/sdk/base/sensors/internal/Matrix3x3d;)V", this, __args);
      }
  }
}
